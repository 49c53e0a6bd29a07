/*
 * Stand-in for Futile's FContainer: a node that holds child nodes, drawn in list order (the last child
 * on top). Adding a child that another container holds moves it here; adding one this container already
 * holds moves it to the top. A subtree that joins or leaves the stage gets HandleAddedToStage or
 * HandleRemovedFromStage on every node.
 */
using System.Collections.Generic;

public class FContainer : FNode
{
	private List<FNode> _childNodes = new List<FNode>();

	// The real child list, whatever a subclass makes GetChildCount answer.
	internal List<FNode> childNodes
	{
		get { return _childNodes; }
	}

	public void AddChild(FNode node)
	{
		AddChildAtIndex(node, _childNodes.Count);
	}

	public void AddChildAtIndex(FNode node, int newIndex)
	{
		if(node.container == this) {
			_childNodes.Remove(node);
			if(newIndex > _childNodes.Count) {
				newIndex = _childNodes.Count;
			}
			_childNodes.Insert(newIndex, node);
			return;
		}

		node.RemoveFromContainer();

		if(newIndex > _childNodes.Count) {
			newIndex = _childNodes.Count;
		}
		_childNodes.Insert(newIndex, node);
		node.container = this;

		if(_stage != null) {
			node.AddToStage(_stage);
		}
	}

	public void RemoveChild(FNode node)
	{
		if(node.container != this) {
			return;
		}

		_childNodes.Remove(node);
		node.container = null;
		node.RemoveFromStage();
	}

	public void RemoveAllChildren()
	{
		foreach(FNode node in _childNodes.ToArray()) {
			RemoveChild(node);
		}
	}

	public void RemoveAll()
	{
		RemoveAllChildren();
	}

	public virtual int GetChildCount()
	{
		return _childNodes.Count;
	}

	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();

		foreach(FNode node in _childNodes.ToArray()) {
			if(node.container == this) {
				node.AddToStage(_stage);
			}
		}
	}

	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();

		foreach(FNode node in _childNodes.ToArray()) {
			if(node.container == this) {
				node.RemoveFromStage();
			}
		}
	}
}
