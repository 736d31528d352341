using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Scripts //класс "Scripts" сделан для того, чтобы в инспекторе выстроить иерархически последовательность скриптов "главного класса"
{
	public HighScoreMenu highScoreScript;
	public PenaltyPauseMenu penaltyPauseMenuScript;
	public CameraZoom cameraZoomScript;
}

[Serializable]
public class Items //класс "Items" сделан для того, чтобы в инспекторе выстроить иерархически последовательность объектов "главного класса"
{
	public Image item1;
	public Image item2;
	public Image item3;
	public Text item1text;
	public Text item2text;
	public Text item3text;
	public GameObject item1AnimHolder;
	public GameObject item2AnimHolder;
	public GameObject item3AnimHolder;
}

[Serializable]
public class Combos //класс "Combos" сделан для того, чтобы в инспекторе выстроить иерархически последовательность изображений "главного класса"
{
	public Image comboFull;
	[HideInInspector]
	public bool combo2x;
	[HideInInspector]
	public bool combo3x;
	[HideInInspector]
	public bool combo4x;
	[HideInInspector]
	public bool combo5x;
	[HideInInspector]
	public bool combo6x;
	[HideInInspector]
	public bool isCombo;
}

[Serializable]
public class Menus //класс "Menus" сделан для того, чтобы в инспекторе выстроить иерархически последовательность меню "главного класса"
{
	public GameObject gamePlayMenu;
	public GameObject highScoreMenu;
	public GameObject pauseMenu;
	public GameObject penaltyPauseMenu;
	public GameObject startMenu;
	public GameObject videoForCoinsMenu;
}

[Serializable]
public class Hint //класс "Hint" сделан для того, чтобы в инспекторе выстроить иерархически последовательность подсказок "главного класса"
{
	public GameObject hint;
	public Button btnHint;
	[HideInInspector]
	public bool hintOn;
	public GameObject buttonHintAnimHolder;
	public float hintInactivityTime;
	public float hintDisableTime;
	[HideInInspector]
	public int lostCoinsState;
	[HideInInspector]
	public int buyCoinsState;
	public Animator lostCoinsAnimator;
}

[Serializable]
public class Bingo //класс "Bingo" сделан для того, чтобы в инспекторе выстроить иерархически последовательность объектов бинго "главного класса"
{
	public GameObject bingo;
	public Text bingoMultiplierText;
	public Animator bingoAnimator;
	[HideInInspector]
	public int bingoStateHash;
}
