/*
 * The hack mini-game's power meter: a dial whose needle swings from empty on the left to full on
 * the right. GoKit tweens currentProportion by name, so it is a public property; values are kept
 * within 0 to 1.
 */
public class HackMeterContainer : FContainer {

	// The needle's rotation in degrees when the meter is empty; full is the mirror image.
	protected const float EMPTY_NEEDLE_ROTATION = -60f;

	protected FSprite dial;
	protected FSprite needle;
	protected float _currentProportion;

	public HackMeterContainer () {
		dial = new FSprite("hack_meter");
		dial.scale = 80f / dial.element.sourceSize.x;
		AddChild(dial);

		needle = new FSprite("hack_meter_needle");
		needle.scale = dial.scale;
		AddChild(needle);

		SetProportion(0);
	}

	public float currentProportion {
		get { return _currentProportion; }
		set { SetProportion(value); }
	}

	public void SetProportion (float proportion) {
		if (proportion < 0f) {
			proportion = 0f;
		} else if (proportion > 1f) {
			proportion = 1f;
		}
		_currentProportion = proportion;
		needle.rotation = EMPTY_NEEDLE_ROTATION * (1f - 2f * _currentProportion);
	}
}
