using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ennemyDestroy : MonoBehaviour
{
	[System.NonSerialized]
	public static int score;
	
	[System.NonSerialized]
	public static int TotalScore;
	
	[System.NonSerialized]
	public static int Sauvegarde;
	
	[System.NonSerialized]
	public static int BestScoreSauvegarde;
	
	[System.NonSerialized]
	public static int SaveScore;
	
	Text text;
	
	public int scoreValue;
	

	public AudioClip CoinSon;
	
	public  ennemyDestroy (){
		scoreValue = 1;
	}

	public virtual void  Awake (){
		text = (Text)GetComponent(typeof(Text));
		
		score = 0;
		

		BestScoreSauvegarde = PlayerPrefs.GetInt("BestScoreSauvegarde");//rendre permanent la valeur BestScore
		//rendre permanent la valeur TotalScore


		TotalScore = PlayerPrefs.GetInt("scoreSauvegarde");
	}



	public virtual void  OnTriggerEnter ( Collider objectInfo  ) {
		if (objectInfo.gameObject.tag == "Cube") {

			GetComponent<AudioSource>().PlayOneShot(CoinSon);

			Destroy (objectInfo.gameObject);
			
			score += scoreValue;

			SaveScore = score + TotalScore;

			PlayerPrefs.SetInt("scoreSauvegarde", SaveScore);//mettre à jour la sauvegarde de TotalScore

		//rendre permanent la valeur BestScore en cas de nouveau meilleur score
			if (score >= BestScoreSauvegarde){
				BestScoreSauvegarde = score;
				PlayerPrefs.SetInt("BestScoreSauvegarde",BestScoreSauvegarde);
			} //fin du if BestScoreSauvegarde
			

		}
		PlayerPrefs.SetInt("Sauvegarde", score);
	}
	
	public virtual void  Main (){}
}
