/*
 * An Image that a creature's look is painted on: besides the sprite, material and color, it holds
 * the mask texture, the clamp, gray scale and mask range values and a second color. Drawing the
 * gradient from them is the shader's work.
 */
using UnityEngine;
using UnityEngine.UI;

public class GradientImage : Image {
    public Texture2D mask;
    public float m_Clamp;
    public bool grayScale;
    public float m_grayIntensity;
    public float m_maskRange;
    public Color color2;
}
