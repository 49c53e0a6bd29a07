/*
 * Splits a container into named layers, each a child FContainer added in order so later layers
 * draw above earlier ones. Nodes are added to a layer by name, and child counts and containment
 * look at the layers' direct children.
 */
using System.Collections.Generic;

public class MultiLayerFContainer : FContainer
{
	protected Dictionary<string, FContainer> _layerDictionary;
	
	public MultiLayerFContainer(params object[] layerNames) : base()
	{
		_layerDictionary = new Dictionary<string, FContainer>();
		
		// Each argument is cast to string, so a non-string throws InvalidCastException, and a
		// repeated name throws from Dictionary.Add.
		foreach (string layerName in layerNames) {
			FContainer layer = new FContainer();
			AddChild(layer);
			_layerDictionary.Add(layerName, layer);
		}
	}
	
	public void AddLayer(string layerName)
	{
		FContainer layer = new FContainer();
		AddChild(layer);
		_layerDictionary.Add(layerName, layer);
	}
	
	/// <summary>
	/// Counts the nodes inside the layers, not the layers themselves.
	/// </summary>
	public override int GetChildCount()
	{
		int count = 0;
		
		Dictionary<string, FContainer>.ValueCollection valueCollection = _layerDictionary.Values;
		
		foreach (FContainer container in valueCollection) {
			count += container.GetChildCount();
		}
		
		return count;
	}
	
	public void AddChild (FNode node, string layerName)
	{
		FContainer layer = null;
		
		// An unknown layer name is silently ignored.
		_layerDictionary.TryGetValue(layerName, out layer);
		
		if (layer != null) {
			layer.AddChild(node);
		}
	}
	
	public void AddChildAtIndex (FNode node, int index, string layerName)
	{
		FContainer layer = null;
		
		_layerDictionary.TryGetValue(layerName, out layer);
		
		if (layer != null) {
			layer.AddChildAtIndex(node, index);
		}
	}

	/// <summary>
	/// True only when the node's direct parent is one of the layers; deeper descendants are not
	/// found.
	/// </summary>
	public bool Contains(FNode node) 
	{
		bool contains = false;
		
		if (node.container != null) {
			Dictionary<string, FContainer>.ValueCollection valueCollection = _layerDictionary.Values;
			
			foreach (FContainer container in valueCollection) {
				if (container == node.container) {
					contains = true;
					break;
				}
			}
		}

		return contains;
	}
	
}
