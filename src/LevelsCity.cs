/*
 * Switches between three city level panels and their arrow holders so only one pair shows; Next1
 * moves 1 to 2, Next2 moves 2 to 3, Previous1 moves 3 to 2 and Previous2 moves 2 to 1.
 */
using UnityEngine;

public class LevelsCity : MonoBehaviour
{
	public GameObject Level1, Level2, Level3;
	public GameObject ArrowHolder1, ArrowHolder2, ArrowHolder3;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Next1()
    {
		Level1.SetActive(false);
		Level2.SetActive(true);
		ArrowHolder1.SetActive(false);
		ArrowHolder2.SetActive(true);
	}
	public void Next2()
	{
		Level2.SetActive(false);
		Level3.SetActive(true);
		ArrowHolder2.SetActive(false);
		ArrowHolder3.SetActive(true);

	}
	public void Previous1()
	{
		Level2.SetActive(true);
		Level3.SetActive(false);
		ArrowHolder2.SetActive(true);
		ArrowHolder3.SetActive(false);
	}
	/// <summary>
	/// Only panels 1 and 2 change here, so panel 3 should already be hidden.
	/// </summary>
	public void Previous2()
	{
		Level1.SetActive(true);
		Level2.SetActive(false);
		ArrowHolder1.SetActive(true);
		ArrowHolder2.SetActive(false);
	}
}
