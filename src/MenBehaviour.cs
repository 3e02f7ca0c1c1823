/*
 * Drives the player in a 3D runner. The horizontal axis slides it left or right within local x
 * ±520. Trigger zones are graded as right or wrong answers, and physical collisions cost 0.2
 * health. Reaching the goal, or falling below 30% health, shows a win or lose child and then a
 * summary that adds the attempts saved as "intentos_2D".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Navegation;
using Resource.LIBRO_F.AI_TORVARA_MOD1_LABERINTO_OCULAR.Scripts;

public class MenBehaviour : MonoBehaviour
{

	[Header("SALUD")]
	public Image _salud;
	[SerializeField]

	private Text text_int;
	[SerializeField]
	private Text text_aciertos;

	[SerializeField]
	private Text tex_desempeño;
	[SerializeField]
	private Text text_percent;

	[SerializeField]
	private AI_TORVARA_MOD1_ANIMALES_EN_LA_MIRA.Audio.FXAudio _fxAudio;
	[SerializeField]
	private NavBar _navBar;
	[SerializeField]
	private PerformanceManager _performanceManager;
	
	int intentos2;
	int aciertos2;

	[SerializeField]
    private GameObject Arrow;

	float h;
	public string horizontalAxis = "Horizontal";

	// Start is called before the first frame update
	void Start()
	{
		print(PlayerPrefs.GetInt("intentos_2D"));

		intentos2 = 0;
		aciertos2 = 0;
		gameObject.GetComponent<AudioSource>().Play();
	}

	// Update is called once per frame
	void Update()
	{
		h = SimpleInput.GetAxis(horizontalAxis);

        if (h < 0)
        {
            // Steps 0.01 world units per frame, so speed follows frame rate, while the bound is
            // checked on local x.
            if (transform.localPosition.x > -520)
            {
                transform.position = new Vector3(transform.position.x - 0.01f, transform.position.y, transform.position.z);
            }
        }
        if (h > 0)
        {
            if (transform.localPosition.x < 520)
            {
				transform.position = new Vector3(transform.position.x + 0.01f, transform.position.y, transform.position.z);
            }
        }
        // The bar refills to 1 at once, so this branch runs once per drop: child 28 is hidden and
        // the lose child 25 is shown.
        if (_salud.fillAmount < 0.3f)
        {
			_salud.fillAmount = 1f;
			transform.parent.transform.GetChild(28).gameObject.SetActive(false);
			transform.parent.transform.GetChild(25).gameObject.SetActive(true);
			StartCoroutine(desempeno3D());
        }
	}
	private void OnTriggerEnter(Collider other)
	{
		print(other.name);
		// Every trigger needs a ScenarioBehaviour, including the goal named "Meta", which is only
		// reached when its answer is false.
		if (other.gameObject.GetComponent<ScenarioBehaviour>().answer)
		{
			Calificar(true);
		}
		else
		{
			if (other.gameObject.name == "Meta")
			{
				gameObject.GetComponent<AudioSource>().Stop();
				// A win needs exactly five correct answers.
				if (aciertos2 == 5)
				{
					transform.parent.transform.GetChild(24).gameObject.SetActive(true); // Objeto con el gif de ganador
					Arrow.SetActive(false);
					StartCoroutine(desempeno3D());
				}
				else
				{
					transform.parent.transform.GetChild(25).gameObject.SetActive(true); // Objeto con el gif de perdedor
					Arrow.SetActive(false);
					StartCoroutine(desempeno3D());
				}
			}
			else
			{
				Calificar(false);
			}
		}
		transform.SetSiblingIndex(other.transform.GetSiblingIndex());
	}

	private void OnCollisionEnter(Collision other)
	{
		transform.SetSiblingIndex(other.transform.GetSiblingIndex());
		GetComponent<Animator>().SetBool("collision", true);
		_fxAudio.PlayAudio(1);
		StartCoroutine(play_animation());
		// Each hit removes 0.2, so from full health the fourth hit leaves about 0.2 and triggers
		// the loss branch in Update.
		_salud.fillAmount -= .2f;
	}

	IEnumerator desempeno3D()
    {
		
		yield return new WaitForSeconds(3);
        transform.parent.transform.GetChild(25).gameObject.SetActive(false);
        transform.parent.transform.GetChild(24).gameObject.SetActive(false);
        transform.parent.transform.GetChild(26).gameObject.SetActive(true);
		StopAllCoroutines();
		ViewText();

	}

	IEnumerator play_animation()
	{
		yield return new WaitForSeconds(2);
		this.gameObject.GetComponent<Animator>().SetBool("collision", false);
	}

	private void Calificar(bool b)
	{
		if (b)
		{
			_fxAudio.PlayAudio(2);
			intentos2++;
			aciertos2++;

		}
		else
		{
			_fxAudio.PlayAudio(1);
			intentos2++;

		}

		text_int.text = intentos2.ToString();
		text_aciertos.text = aciertos2.ToString();
	}
	private void ViewText()
	{
		// Adds the saved attempts: 5 saved plus 6 here with 4 correct show 4/11 and 400/11 = 36%,
		// and a zero total shows 0%.
		int total = PlayerPrefs.GetInt("intentos_2D") + intentos2;
		tex_desempeño.text = aciertos2.ToString() + "/" + total.ToString();
		text_percent.text = (total > 0 ? (aciertos2 * 100) / total : 0).ToString() + "%";

	}
}
