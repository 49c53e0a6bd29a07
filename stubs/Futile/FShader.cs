/*
 * Stand-in for Futile's FShader: the shaders a sprite can be drawn with. Nothing is rendered, so a
 * shader is only a token; the statics need no Futile initialisation.
 */
public class FShader
{
	public static FShader defaultShader = new FShader();
	public static FShader AdditiveColor = new FShader();
}
