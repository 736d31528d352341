/*
 * Groups five Animation component references, numbered like the BigStars fields, into one
 * serializable unit that Unity can store and assign.
 */
using UnityEngine;
using System;

[Serializable]
public class BigStarsAnimations {

    public Animation bigStar1AnimationHolder;
    public Animation bigStar2AnimationHolder;
    public Animation bigStar3AnimationHolder;
    public Animation bigStar4AnimationHolder;
    public Animation bigStar5AnimationHolder;
}
