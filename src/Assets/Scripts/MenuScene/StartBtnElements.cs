/// <summary>
/// Pairs the logo and cross-promotion animation-event components as one inspector field.
/// </summary>
[System.Serializable]
public class StartBtnElements
{
    public LogoAnimationAnimEvent logoEvent;
    public CrossPromotionAnimEvent crossEvent;
}
