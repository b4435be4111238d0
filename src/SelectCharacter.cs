using UnityEngine;

/// <summary>
/// The class preview of the character-creation screen. hero holds one model per class, in class
/// order; each model has a "Man" and a "Woman" child, and only the chosen class and gender show.
/// </summary>
public class SelectCharacter : MonoBehaviour
{
	public GameObject[] hero;
	public AudioClip sfxButton;

	private int indexHero = 0;
	private bool boolWoman = false;

	void Start()
	{
		UpdateHero(indexHero);
	}

	public void UpdateHero(int indexHero)
	{
		this.indexHero = indexHero;
		for (int i = 0; i < hero.Length; i++) {
			hero[i].SetActive(i == indexHero);
		}
		ChangeWoman(boolWoman);
	}

	public void ChangeWoman(bool woman)
	{
		boolWoman = woman;
		Transform model = hero[indexHero].transform;
		model.FindChild("Man").gameObject.SetActive(!woman);
		model.FindChild("Woman").gameObject.SetActive(woman);
	}
}
