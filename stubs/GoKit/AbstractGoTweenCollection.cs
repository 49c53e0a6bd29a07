/*
 * Stand-in for GoKit's AbstractGoTweenCollection: a tween made of other tweens.
 */
using System.Collections.Generic;

public abstract class AbstractGoTweenCollection : AbstractGoTween
{
	protected List<AbstractGoTween> _tweens = new List<AbstractGoTween>();
}
