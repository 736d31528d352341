/*
 * Groups five GameObject references into one serializable unit that Unity can store and assign
 * together.
 */
using UnityEngine;
using System;

[Serializable]
public class BigStars {

    public GameObject finishBigStar1;
    public GameObject finishBigStar2;
    public GameObject finishBigStar3;
    public GameObject finishBigStar4;
    public GameObject finishBigStar5;
}
