/*
 * Stand-in for Futile's FNode: a node of the 2D scene graph with a position, a scale, a rotation in
 * degrees (clockwise, as in Futile), an alpha and a visibility, held by at most one container.
 * Coordinates have the origin at the centre and y up. LocalToGlobal and GlobalToLocal go through every
 * ancestor; a scale of 0 gives Inf/NaN coordinates rather than an error.
 */
using System;
using UnityEngine;

public class FNode
{
	protected FStage _stage;

	private float _x;
	private float _y;
	private float _scaleX = 1;
	private float _scaleY = 1;
	private float _rotation;
	private float _alpha = 1;
	private bool _isVisible = true;

	public float x
	{
		get { return _x; }
		set { _x = value; }
	}

	public float y
	{
		get { return _y; }
		set { _y = value; }
	}

	public float scaleX
	{
		get { return _scaleX; }
		set { _scaleX = value; }
	}

	public float scaleY
	{
		get { return _scaleY; }
		set { _scaleY = value; }
	}

	// Sets both scales; reads scaleX.
	public float scale
	{
		get { return _scaleX; }
		set { _scaleX = value; _scaleY = value; }
	}

	public float rotation
	{
		get { return _rotation; }
		set { _rotation = value; }
	}

	public float alpha
	{
		get { return _alpha; }
		set { _alpha = value; }
	}

	public bool isVisible
	{
		get { return _isVisible; }
		set { _isVisible = value; }
	}

	public FContainer container { get; internal set; }

	public Vector2 LocalToGlobal(Vector2 localVector)
	{
		Vector2 parentVector = LocalToParent(localVector);

		if(container != null) {
			return container.LocalToGlobal(parentVector);
		}

		return parentVector;
	}

	public Vector2 GlobalToLocal(Vector2 globalVector)
	{
		Vector2 parentVector = globalVector;

		if(container != null) {
			parentVector = container.GlobalToLocal(globalVector);
		}

		return ParentToLocal(parentVector);
	}

	public bool IsAncestryVisible()
	{
		if(!_isVisible) {
			return false;
		}

		if(container != null) {
			return container.IsAncestryVisible();
		}

		return true;
	}

	public void RemoveFromContainer()
	{
		if(container != null) {
			container.RemoveChild(this);
		}
	}

	public virtual void HandleAddedToStage()
	{
	}

	public virtual void HandleRemovedFromStage()
	{
	}

	// Called by the container that puts this node on stage: _stage is set before the handler runs.
	internal void AddToStage(FStage stage)
	{
		if(_stage != null) {
			return;
		}

		_stage = stage;
		HandleAddedToStage();
	}

	// Called by the container that takes this node off stage: _stage is cleared after the handler runs.
	internal void RemoveFromStage()
	{
		if(_stage == null) {
			return;
		}

		HandleRemovedFromStage();
		_stage = null;
	}

	// The product of the scales of this node and all its ancestors.
	internal Vector2 GetGlobalScale()
	{
		Vector2 globalScale = new Vector2(_scaleX, _scaleY);

		for(FContainer ancestor = container; ancestor != null; ancestor = ancestor.container) {
			globalScale.x *= ancestor.scaleX;
			globalScale.y *= ancestor.scaleY;
		}

		return globalScale;
	}

	private Vector2 LocalToParent(Vector2 point)
	{
		double radians = -_rotation * Math.PI / 180.0;
		float cos = (float)Math.Cos(radians);
		float sin = (float)Math.Sin(radians);
		float scaledX = point.x * _scaleX;
		float scaledY = point.y * _scaleY;

		return new Vector2(_x + scaledX * cos - scaledY * sin, _y + scaledX * sin + scaledY * cos);
	}

	private Vector2 ParentToLocal(Vector2 point)
	{
		double radians = _rotation * Math.PI / 180.0;
		float cos = (float)Math.Cos(radians);
		float sin = (float)Math.Sin(radians);
		float dx = point.x - _x;
		float dy = point.y - _y;

		return new Vector2((dx * cos - dy * sin) / _scaleX, (dx * sin + dy * cos) / _scaleY);
	}
}
