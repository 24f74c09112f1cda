// Stand-in for NGUI's UIBasicSprite: base of UI2DSprite.
public class UIBasicSprite : UIWidget
{
}
