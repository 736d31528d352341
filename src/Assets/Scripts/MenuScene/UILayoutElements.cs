/*
 * Groups the rect transforms of the level panels, the exit buttons and the cross-promo panel into
 * one inspector field.
 */
using UnityEngine;

[System.Serializable]
public class UILayoutElements
{
    public RectTransform rectLevel_1;
    public RectTransform rectLevel_2;
    public RectTransform exitBtnSubMenu;
    public RectTransform exitBtnLngMenu;
    public RectTransform exitBtnSettingsMenu;
    public RectTransform crossPromo;
}
