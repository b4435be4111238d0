/*
 * Plays an illustrated intro story. At start it destroys the objects tagged Player, Pet and
 * PetAcs, then fades out a white overlay and starts the music after 1.5 s. titlePattern counts
 * pages: 0 is the opening fade, 1 to 6 each fade in an image and set one caption, and 7 loads
 * "ChangeScene" after 0.5 s. A tap, or 30 s on a page once its caption is set, advances through
 * BackG_Click.
 */
using UnityEngine;
using iGUI;

public class iGUICode_Kamisibai : MonoBehaviour
{
	[HideInInspector]
	public iGUIImage White;

	[HideInInspector]
	public iGUIImage image3;
	
	[HideInInspector]
	public iGUIImage image2;

    [HideInInspector]
    public iGUIImage image1;

    [HideInInspector]
    public iGUIContainer container1;

	[HideInInspector]
	public iGUIRoot root1;

    [HideInInspector]
    public iGUILabel CommentStr;

	/// <summary>
	/// Shared fade value: during page 0 it falls to fade the overlay out, and from page 1 on it
	/// rises from 0 to fade image2 in.
	/// </summary>
	private float alpha = 0.5f;
	
	/// <summary>
	/// Seconds spent on the current page, reset whenever the page changes.
	/// </summary>
	private float intTime = 0;

	private int titlePattern = 0;

	public AudioSource bgm;
	public AudioClip buttonSound;
	public Texture2D[] item_Img;

	private int volume = 3;
	private int volume2 = 3;
	
	private int intLang = 0;
	
	/// <summary>
	/// Makes each page's caption be written only once, cleared on each advance. The 30 s
	/// auto-advance also waits for it.
	/// </summary>
	private bool flgDoit = false;

	private static iGUICode_Kamisibai instance;

    void Awake()
    {
        instance = this;
    }

    public static iGUICode_Kamisibai getInstance()
    {
        return instance;
    }

    void Start()
    {
		alpha = 1f;

		GameObject objhero = GameObject.FindWithTag ("Player");
		if (objhero != null)
			Destroy (objhero);	

		GameObject[] objpet = GameObject.FindGameObjectsWithTag ("Pet");
		for (int i = 0; i < objpet.Length; i++) 
		{
			Destroy (objpet [i]);	
		}
		
		GameObject objpetacs = GameObject.FindWithTag ("PetAcs");
		if (objpetacs != null)
			Destroy (objpetacs);	

    	volume=PlayerPrefs.GetInt("sound" ,3);
		volume2=PlayerPrefs.GetInt("music" ,3);

		int intSize = (int)(23 * (Screen.width / 570f));
		// Captions use 1.5 times the scaled font, so a 570 px screen gives 23 × 1.5 = 34.
		CommentStr.style.fontSize = (int)(intSize * 1.5);

		image2.opacity = 0;
		// image2 starts hidden, holding page 1's texture. Pages 1 to 6 index item_Img, so the
		// array needs at least 7 entries.
		image2.image = item_Img [1];

		CommentStr.label.text = string.Empty;
		
		intLang = PlayerPrefs.GetInt ("Lang", 0);
	}

    void Update()
    {
		if (titlePattern == 0) {
			if (alpha > 0) {
				// At one unit per second, the overlay reaches 0 after about 1 s, before the 1.5 s
				// switch.
				alpha -= Time.deltaTime;
				White.setOpacity (alpha);
			}

			intTime += Time.deltaTime;
			// After 1.5 s the music starts and page 1 begins with its timer at 0, and the white
			// overlay is disabled.
			if (intTime > 1.5f) {
				titlePattern = 1;
				alpha = 0;
				intTime = 0;
				
				White.setEnabled (false);
				
				// "music" preference divided by 5, so the default 3 plays at 0.6.
				bgm.volume=volume2/5f;
				bgm.Play();
			}
		}

		if (titlePattern != 0) {
			ControlPattern();
		}
		
		// Recomputed every frame so the caption size follows changes in screen width.
		int intSize = (int)(23 * (Screen.width / 570f));
		CommentStr.style.fontSize = (int)(intSize * 1.5);
		
		if(titlePattern == 1 && !flgDoit)
		{
			if(intLang == 1)CommentStr.label.text = "エルラン国\nビオック国\nアースガルド国\nひとつの大陸に並ぶこの三つの国は、それぞれ異なる価値観の下で成り立っている。";
			else CommentStr.label.text = "Elran,Vioc,Asgard\nThe three countries lined up in one of the continent is made up under the different values \u200B\u200B.";
			
			flgDoit = true;
		}
		
		if(titlePattern == 2 && !flgDoit)
		{
			if(intLang == 1)CommentStr.label.text = "エルラン国\n大陸の南西に位置するこの国は純血のエルラン人のみを国民とし、自らの血統に誇りを持つ人々で構成されている。\n王は「血統」という強い絆を持つ旗を掲げ安定した国家を築いている。";
			else CommentStr.label.text = "Elran\nLocated in the southwest of the continent , thoroughbred Elran person only , people with pride in their lineage.Wang has built a stable nation carried the banner with the strong bonds of 'pedigree'.";
			
			flgDoit = true;
		}
		
		if(titlePattern == 3 && !flgDoit)
		{
			if(intLang == 1)CommentStr.label.text = "ビオック国\n大陸の東側全土を支配するこの国はビオック王も含め、そのほとんどが純血なエルラン人では無い。\nビオック王は「人は皆平等」という理想のもと、エルラン国に対し武力による制圧を選択した。";
			else CommentStr.label.text = "Vioc\nIt dominates the east across the continent . Vioc King also including , not in its most pure blood of Elran people.Vioc King original ideal of 'people are all equal' , was selected the suppression by force against Elran.";
			
			flgDoit = true;
		}
		
		if(titlePattern == 4 && !flgDoit)
		{
			if(intLang == 1)CommentStr.label.text = "二国の戦争は、７７年もの長きに渡り続き、その間に二国ともに王の世代も代わってはいるが、未だに収束の気配は無かった。";
			else CommentStr.label.text = "Two countries of war , following over a long time even of 77 years , although on behalf also the king of generation in the two countries both in the meantime , did not end the war .";
			
			flgDoit = true;
		}
		
		if(titlePattern == 5 && !flgDoit)
		{
			if(intLang == 1)CommentStr.label.text = "アースガルド国\n大陸の北西にあるこの国は絶対神オーディンの聖地として信仰によって栄え、エルラン国とビオック国に対しても中立的立場である。\nこの国では三賢者と呼ばれる神の使いが毎日行なう祈祷が平和の象徴だった。";
			else CommentStr.label.text = "Asgard\nIt is in the north-west of the continent . Absolutely God and prosper by faith as the Holy Land of Odin . Neutral stance against Elran and Vioc.This country is prayer that messenger of God , called the three wise man performs every day was a symbol of peace .";
			
			flgDoit = true;
		}
		
		if(titlePattern == 6 && !flgDoit)
		{
			if(intLang == 1)CommentStr.label.text = "そのアースガルド国の誇る三賢者のひとり「キージャ」の子として産まれたこの赤子こそが、本物語の主人公となる・・・";
			else CommentStr.label.text = "The baby that was born as a three wise men of another son 'Kija' proud of the Asgard. He is the hero of this story";
			
			flgDoit = true;
		}
    }
	
	private void ControlPattern() {
		alpha += Time.deltaTime;
		image2.setOpacity(alpha);

		intTime += Time.deltaTime;
		// A page advances by itself 30 s after it opened, but only once its caption has been
		// written.
		if (intTime > 30f && flgDoit) {
			BackG_Click(null);
		}
	}

    private void SelectSave()
    {
		Application.LoadLevel("ChangeScene");
    }

    /// <summary>
    /// Also called with a null caller by ControlPattern, and caller is never read.
    /// </summary>
    public void BackG_Click(iGUIImage caller)
    {
		AudioSource.PlayClipAtPoint(buttonSound, transform.position, volume/5f);
		// A tap during the opening fade ends it: Update then starts the music and page 1.
		if (titlePattern == 0) {
			intTime = 1.5f;
			return;
		}
		
		// Moving to a new page resets the timer and the caption flag. For pages 1 to 6 it also
		// hides image2, swaps in that page's texture and restarts its fade-in from 0.
		intTime = 0;
		titlePattern++;
		flgDoit = false;
		
		if(titlePattern < 7)
		{
		    image2.opacity = 0;
		    image2.image = item_Img[titlePattern];
		   	alpha = 0f;
		}
		
		// Reaching page 7 schedules SelectSave, which loads "ChangeScene" 0.5 s later. Taps after
		// that only raise titlePattern and play the sound.
		if(titlePattern == 7)Invoke("SelectSave", 0.5f);
    }
}
