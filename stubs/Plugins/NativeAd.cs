// Stand-in for Facebook Audience Network's NativeAd: a native ad that is never loaded here (ad service not rebuilt).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace AudienceNetwork
{
    public class NativeAd
    {
        // Filled when an ad loads; none loads here, so CoverImage stays null.
        public Sprite CoverImage { get; private set; }
        public string Title { get; private set; }
        public string CallToAction { get; private set; }

        public GameObject RegisteredObject { get; private set; }
        public readonly List<Button> ClickableButtons = new List<Button>();
        public int ImpressionsLogged { get; private set; }

        public void RegisterGameObjectForImpression(GameObject gameObject, Button[] clickableButtons)
        {
            RegisteredObject = gameObject;
            ClickableButtons.Clear();
            if (clickableButtons != null) ClickableButtons.AddRange(clickableButtons);
        }

        public void ExternalLogImpression() { ImpressionsLogged++; }
    }
}
