/*
 * Shows and rolls the two dice for the current player. A click on the dice while
 * AppController.isDiceReadyToRoll is set and no dialogue is open hides face children 0 and 1,
 * shows children 2 and 3, clears the flag and fires the Animator trigger "new";
 * DiceInputClickEvent sets the flag again. Each RollDice method draws both faces, stores them as
 * 1-based values in AppController.DiceRandomNumber and DiceRandomNumber2, and shows them on
 * children 0 and 1. Half a second later, CallManager notifies GameManager.
 */
using UnityEngine;
using System;

public class DiceAnimController : MonoBehaviour {

    public Sprite[] diceImg;

    /// <summary>
    /// Indices into diceImg from the last roll. The die values are these plus one.
    /// </summary>
    int firstFace;
    int secondFace;


    /// <summary>
    /// While true, Update repaints the face children every frame. Only RollDiceRed sets it, and
    /// OnDisable clears it.
    /// </summary>
    public bool hasClicked;

    /// <summary>
    /// Shows the last first-die face on this object's own renderer. LayerDown clears that sprite
    /// again.
    /// </summary>
    void OnEnable()
    {
        GetComponent<SpriteRenderer>().sprite = diceImg[firstFace];
    }
    void OnDisable()
    {
        hasClicked = false;
    }

    /// <summary>
    /// Same child switch as a click in Update, without touching the ready flag or the Animator.
    /// </summary>
    public void HandleChilds()
    {
        transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = true;
    }
    void Update()
    {
        if (hasClicked)
        {
            transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[firstFace];
            transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[secondFace];

        }


        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && AppController.isDiceReadyToRoll && !AppController._isDialogue)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
            transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
            transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = true;
            AppController.isDiceReadyToRoll = false;
            hasClicked = false;

            gameObject.GetComponent<Animator>().SetTrigger("new");
        }
    }

    void LayerDown()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = null;
    }
    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so with six sprites the faces are
    /// 0 to 5 and the values 1 to 6. This is the only roll method that sets hasClicked.
    /// </summary>
    public void RollDiceRed()
    {
        GetComponent<AudioSource>().Play();
        secondFace = UnityEngine.Random.Range(0, diceImg.Length);
        firstFace = UnityEngine.Random.Range(0, diceImg.Length);
        AppController.DiceRandomNumber = firstFace + 1;
        AppController.DiceRandomNumber2 = secondFace + 1;
        transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = false;

        transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[firstFace];
        transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[secondFace];
        hasClicked = true;
        // numSaved keeps the first die's sprite, not its number.
        AppController.numSaved = diceImg[firstFace];
        // GameManager is told only after 0.5 s, and both values are already in AppController by
        // then.
        Invoke("CallManager", 0.5f);

    }
    void CallManager()
    {
        // Only the first die's value is sent. The second die is read from
        // AppController.DiceRandomNumber2.
        GameObject.Find("GameManager").SendMessage("TurnFlowDiceRolled", firstFace + 1);
    }
    /// <summary>
    /// Same roll as RollDiceRed, except that it does not set hasClicked.
    /// </summary>
    public void RollDiceBlue()
    {


        GetComponent<AudioSource>().Play();
        firstFace = UnityEngine.Random.Range(0, diceImg.Length);
        secondFace = UnityEngine.Random.Range(0, diceImg.Length);
        AppController.DiceRandomNumber = firstFace + 1;
        AppController.DiceRandomNumber2 = secondFace + 1;

        transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = false;

        transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[firstFace];
        transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[secondFace];
        AppController.numSaved = diceImg[firstFace];

        Invoke("CallManager", 0.5f);
    }
    public void RollDiceYellow()
    {


        GetComponent<AudioSource>().Play();
        firstFace = UnityEngine.Random.Range(0, diceImg.Length);
        secondFace = UnityEngine.Random.Range(0, diceImg.Length);
        AppController.DiceRandomNumber = firstFace + 1;
        AppController.DiceRandomNumber2 = secondFace + 1;


        transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = false;

        transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[firstFace];
        transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[secondFace];

        AppController.numSaved = diceImg[firstFace];
        Invoke("CallManager", 0.5f);
    }
    public void RollDiceGreen()
    {

        GetComponent<AudioSource>().Play();
        firstFace = UnityEngine.Random.Range(0, diceImg.Length);
        secondFace = UnityEngine.Random.Range(0, diceImg.Length);
        AppController.DiceRandomNumber = firstFace + 1;
        AppController.DiceRandomNumber2 = secondFace + 1;
        transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = true;
        transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = false;

        transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[firstFace];
        transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sprite = diceImg[secondFace];

        AppController.numSaved = diceImg[firstFace];
        Invoke("CallManager", 0.5f);
    }

        /// <summary>
        /// Re-arms the dice so the next click in Update starts a roll.
        /// </summary>
        public void DiceInputClickEvent()
        {
        AppController.isDiceReadyToRoll = true;
    }





}
