/*
 * Keeps pagelets keyed by the name each returns from GetName, each with its home container,
 * position and scale, and passes Stop, Suspend or Resume to every registered pagelet. AddEntry
 * throws on a duplicate name because it uses Dictionary.Add, while UpdateEntry ignores names that
 * were never added, so a pagelet must be added before it can be updated.
 */
using System.Collections.Generic;

public class PageletRegistry {
	protected Dictionary<string, PageletRegistryEntry> pageletDictionary;
	
	public PageletRegistry() {
		pageletDictionary = new Dictionary<string, PageletRegistryEntry>();
	}
	
	public void AddEntry(Pagelet pagelet, FContainer homeContainer, float x, float y, float scale) {
		pageletDictionary.Add(pagelet.GetName(), new PageletRegistryEntry(pagelet, homeContainer, x, y, scale));
	}
	
	/// <summary>
	/// Returns null for an unknown name instead of throwing.
	/// </summary>
	public PageletRegistryEntry GetEntry(string name) {
		PageletRegistryEntry entry = null;
		pageletDictionary.TryGetValue(name, out entry);
		
		return entry;
	}
	
	/// <summary>
	/// Replaces the fields in place, so callers holding this entry see the new values.
	/// </summary>
	public void UpdateEntry(Pagelet pagelet, FContainer homeContainer, float x, float y, float scale) {
		PageletRegistryEntry entry = GetEntry(pagelet.GetName());
		if (entry != null) {
			entry.pagelet = pagelet;
			entry.homeContainer = homeContainer;
			entry.x = x;
			entry.y = y;
			entry.scale = scale;
		}
	}
	
	public void RemoveEntry(string name) {
		pageletDictionary.Remove(name);
	}
	
	/// <summary>
	/// Stops every pagelet before dropping the entries; Clear alone drops them without stopping
	/// anything.
	/// </summary>
	public void StopAndClear() {
		Dictionary<string, PageletRegistryEntry>.ValueCollection values = pageletDictionary.Values;
		foreach (PageletRegistryEntry entry in values) {
			entry.pagelet.Stop();
		}
		
		Clear();
	}
	
	public void Clear() {
		pageletDictionary.Clear();
	}
	
	public void SuspendAll() {
		Dictionary<string, PageletRegistryEntry>.ValueCollection values = pageletDictionary.Values;
		foreach (PageletRegistryEntry entry in values) {
			entry.pagelet.Suspend();
		}
	}
	
	public void ResumeAll() {
		Dictionary<string, PageletRegistryEntry>.ValueCollection values = pageletDictionary.Values;
		foreach (PageletRegistryEntry entry in values) {
			entry.pagelet.Resume();
		}
	}
}
