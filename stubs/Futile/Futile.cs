/*
 * Stand-in for Futile's Futile: the framework's MonoBehaviour. Futile.instance creates it on its own
 * GameObject at first access, so the frame loop drives it; its Update raises SignalUpdate. Init creates
 * the stage, the screen, the touch manager and the atlas manager. When it is destroyed the statics are
 * cleared, so the next access starts afresh.
 */
using System;
using UnityEngine;

public class Futile : MonoBehaviour
{
	private static Futile _instance;

	public static Futile instance
	{
		get {
			if(_instance == null) {
				GameObject gameObject = new GameObject("Futile");
				gameObject.AddComponent<Futile>();
			}
			return _instance;
		}
	}

	public static FStage stage { get; private set; }
	public static FScreen screen { get; private set; }
	public static FTouchManager touchManager { get; private set; }
	public static FAtlasManager atlasManager { get; private set; }

	public event Action SignalUpdate;

	public void Init(FutileParams futileParams)
	{
		stage = new FStage();
		screen = new FScreen(futileParams);
		touchManager = new FTouchManager();
		atlasManager = new FAtlasManager();
	}

	private void Awake()
	{
		_instance = this;
	}

	private void Update()
	{
		if(SignalUpdate != null) {
			SignalUpdate();
		}
	}

	private void OnDestroy()
	{
		_instance = null;
		stage = null;
		screen = null;
		touchManager = null;
		atlasManager = null;
	}
}
