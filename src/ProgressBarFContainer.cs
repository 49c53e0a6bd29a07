/*
 * Progress bars drawn with Futile sprites. The base class picks one of max+1 pre-drawn frames for
 * a proportion in 0..1. The smooth variant fades the next frame in over the current one, and the
 * stretch variant scales a single bar sprite horizontally instead of using frames. All variants
 * clamp values outside 0..1, and each routes color and shader so its sprites are tinted together.
 */
using System;
using UnityEngine;

	
	public class ProgressBarFContainer : FContainer
	{
		protected int _max;
		protected float _currentProportion;
		
		protected FAtlasElement[] _atlasElements;
		protected FSprite _sprite;

		/// <summary>
		/// Leaves _atlasElements null and _max at 0. A subclass using this constructor must create
		/// _sprite itself and override SetProportion.
		/// </summary>
		protected ProgressBarFContainer() {}
		
		public ProgressBarFContainer(string baseElementName, int max)
		{
			_max = max;
			_currentProportion = 0.0f;
			
			_atlasElements = new FAtlasElement[max + 1];
			
			string name;
			
			for(int i=0; i<max + 1; i++) {
				// Frames are named by appending the index, so base "bar" with max 4 loads bar0
				// through bar4.
				name = baseElementName + i + "";
				
				_atlasElements[i] = Futile.atlasManager.GetElementWithName(name);
			}
			
			_sprite = new FSprite(_atlasElements[0]);
			
			AddChild(_sprite);
		}

        protected FSprite _background;
        public virtual void SetBackground(string backgroundElementName)
        {
			_background = new FSprite(backgroundElementName);
            // Inserted at index 0 so it draws behind the bar.
            AddChildAtIndex(_background, 0);
        }

		
		public float currentProportion
		{
			get{ return _currentProportion; }
			set{ SetProportion(value); }
		}
		
		public virtual void SetProportion(float proportion) {
			int elementIndex = 0;
			
			if(proportion <= 0.0f) {
				_currentProportion = 0.0f;
				elementIndex = 0;
			} else if(proportion >= 1.0f) {
				_currentProportion = 1.0f;
				elementIndex = _max;
			} else {
				_currentProportion = proportion;
				
				// Splits 0..1 into max+1 equal bands. With max 4, 0.5 gives (int)2.5 = 2 and 0.99
				// gives 4; the cap keeps the index inside the array.
				elementIndex = (int)(proportion * (_max + 1));
				
				if(elementIndex > _max) {
					elementIndex = _max;
				}
			}
			
			_sprite.element = _atlasElements[elementIndex];
		}

		public FSprite sprite
		{
			get{ return _sprite; }
		}

		public virtual Color color
		{
			get{ return _sprite.color; }
			set{ _sprite.color = value;}
		}
		
		public virtual FShader shader
		{
			get{ return _sprite.shader; }
			set{ _sprite.shader = value;}
		}
	}
	
	public class SmoothProgressBarFContainer : ProgressBarFContainer
	{
		protected FSprite _backgroundSprite;
		protected FSprite _overlaySprite;
		
		protected float _blockSize;

		public SmoothProgressBarFContainer(string baseElementName, int max) : this(baseElementName, max, null)
		{
				
		}
		
		public SmoothProgressBarFContainer(string baseElementName, int max, string backgroundElementName)
			: base(baseElementName, max)
		{
			if(backgroundElementName != null) {			
				_backgroundSprite = new FSprite(backgroundElementName);
				AddChildAtIndex(_backgroundSprite, 0);
			}
			
			// The overlay starts invisible on frame 0 and sits above the bar, so raising its alpha
			// crossfades toward the next frame.
			_overlaySprite = new FSprite(_atlasElements[0]);
			_overlaySprite.alpha = 0;
			AddChild(_overlaySprite);
			
			_blockSize = 1.0f / max;
		}

		public override void SetProportion (float proportion)
		{
			int elementIndex = 0;
			int overlayIndex = 0;
			
			if(proportion <= 0.0f) {
				_currentProportion = 0.0f;
				elementIndex = 0;
				overlayIndex = -1;
			} else if(proportion >= 1.0f) {
				_currentProportion = 1.0f;
				elementIndex = _max;
				overlayIndex = -1;
			} else {
				_currentProportion = proportion;
				
				// Unlike the base, this splits into max bands and blends between them. With max 4
				// (block 0.25) and 0.6, the bar shows frame 2 and the overlay shows frame 3 at
				// alpha (0.6 - 0.5) / 0.25 = 0.4.
				elementIndex = (int)(proportion * _max);
				overlayIndex = elementIndex + 1;
			}
			
			_sprite.element = _atlasElements[elementIndex];
			
			if(overlayIndex > -1 && overlayIndex <= _max) {
				float barProportion = proportion - (_blockSize * elementIndex);
				
				_overlaySprite.element = _atlasElements[overlayIndex];
				_overlaySprite.alpha = barProportion / _blockSize;
			} else if(overlayIndex == -1) {
				_overlaySprite.alpha = 0;
			}
		}
		
		public override Color color
		{
			get{ return _sprite.color; }
			set{ 
				_sprite.color = value; 
				
				if(_backgroundSprite != null) {
					_backgroundSprite.color = value;
				}
				
				// The overlay takes the same tint, so the crossfade frames match the bar.
				_overlaySprite.color = value;
			}
		}
		
		public override FShader shader
		{
			get{ return _sprite.shader; }
			set{ _sprite.shader = value; 
				
				if(_backgroundSprite != null) {
					_backgroundSprite.shader = value;
				}
				
				_overlaySprite.shader = value;
			}
		}
	}
	
	public class StretchProgressBarFContainer : ProgressBarFContainer
	{
		protected float _maxWidth;
		
		protected Rect _touchRect;

        protected FSprite _backgroundSprite;

		public StretchProgressBarFContainer(string barElementName, float maxWidth) : this(barElementName, maxWidth,
			null, null, null)
		{
				
		}
		
		public StretchProgressBarFContainer(string barElementName, float maxWidth,
		                               string backgroundElementName, string endCapLeftElementName, string endCapRightElementName)
		{	
			_maxWidth = maxWidth;
			
			
			if(backgroundElementName != null) {			
				_backgroundSprite = new FSprite(backgroundElementName);
				AddChild(_backgroundSprite);
			}

            _sprite = new FSprite(barElementName);
            // Anchored at its left edge and placed at -maxWidth/2, the bar grows rightwards across
            // a span centred on the origin.
            _sprite.anchorX = 0;
			
			_sprite.x = -maxWidth/2;
			_sprite.scaleX = 0;
			
			AddChild(_sprite);
			
			float halfWidth = _maxWidth * 0.5f;
			float halfHeight = _sprite.element.sourceSize.y * 0.5f;

			// The hit area covers the full maxWidth and the bar element's height, centred on the
			// origin, whatever the current fill.
			_touchRect = new Rect(-halfWidth, -halfHeight, halfWidth * 2, halfHeight * 2);

			SetProportion(0.0f);
		}

        public override void SetBackground(string backgroundElementName)
        {
            _backgroundSprite = new FSprite(backgroundElementName);
            AddChildAtIndex(_backgroundSprite, 0);

            // Resizes the touch area to the background's source size, replacing the bar-based
            // rectangle.
            float halfWidth = _backgroundSprite.element.sourceSize.x * 0.5f;
            float halfHeight = _backgroundSprite.element.sourceSize.y * 0.5f;

            _touchRect = new Rect(-halfWidth, -halfHeight, halfWidth * 2, halfHeight * 2);
        }

		public override void SetProportion (float proportion)
		{
			_currentProportion = proportion;
			
			if(_currentProportion < 0) {
				_currentProportion = 0;
			} else if(_currentProportion > 1) {
				_currentProportion = 1;
			}
			
			// Chooses the scale so the drawn width is proportion × maxWidth. With maxWidth 280, a
			// 10-wide element and 0.5, scaleX is 14, which draws 140 wide.
			_sprite.scaleX = (_currentProportion * _maxWidth) / _sprite.element.sourceSize.x;
		}


		public virtual bool Contains(FTouch touch)
		{
			// Tests in this container's local space, so its position and scale are taken into
			// account.
			Vector2 localPoint = GlobalToLocal(touch.position);
			if(_touchRect.Contains(localPoint))
			{
				return true;
			}
			
			return false;
		}


		public override Color color
		{
			get{ return _sprite.color; }
			set{ 
				_sprite.color = value; 
				
				if(_backgroundSprite != null) {
					_backgroundSprite.color = value;
				}
			}
		}
		
		public override FShader shader
		{
			get{ return _sprite.shader; }
			set{ _sprite.shader = value; 
				
				if(_backgroundSprite != null) {
					_backgroundSprite.shader = value;
				}
			}
		}
	}
