/*
 * Turns a click on the ball into a grade: while unlocked, it parses the child label as an integer,
 * passes it to ActiviManager_cesta.Calificar, then locks itself.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BallM : MonoBehaviour,IPointerClickHandler 
{
	[SerializeField]
	private ActiviManager_cesta _activiManagerCesta;
	[SerializeField]
	private Text _ballText;
	public int _tempText;
	public Text textChild;
	public bool Locked;

	void Start()
	{
		// The label is taken from the second child, so the ball object needs at least two
		// children.
		textChild = this.transform.GetChild(1).GetComponent<Text>();
	}
	public void OnPointerClick(PointerEventData pointerEventData)
	{
		
		if(Locked == false)
		{
			_tempText = Convert.ToInt32(textChild.text);//Convertir el texto a numero para poder compararlo
			_activiManagerCesta.Calificar(_tempText);
			Locked = true;
		}
		
	}
}
