/*
 * Turns game progress into Google Play achievement reports. Each check picks a fixed achievement
 * key from its input and resolves it to a Google Play ID through the parallel AchievementsName and
 * AchievementsGooglePlay arrays. It then reports that ID through GooglePlayManager. Nothing here
 * records what was already reported, so calling a check again reports the same achievement again.
 */
using UnityEngine;

public class GooglePlay_Achievements : MonoBehaviour {

	
	public string[] AchievementsName;
	public string[] AchievementsGooglePlay;
	
	
	/// <summary>
	/// Number of levels that Check_Achievement_3Stars scans, starting from level 1.
	/// </summary>
	public int TotalLevels;
	
	
	
	/// <summary>
	/// Reports only the one tier whose range holds Birdies, not the lower tiers too. For example,
	/// 60 falls in 50 to 149 and reports only the 50 key. Values below 5 report nothing.
	/// </summary>
	public void Check_Achievement_Birdies (int Birdies ){
		print ("Check_Achievement_Birdies Call");
		if 		(Birdies >= 5 && Birdies < 20) {
			string AchivIdSearch = ReturnAchi_Id ("achievement_5_birdies_saved");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Birdies >= 20 && Birdies < 50){
			string AchivIdSearch = ReturnAchi_Id ("achievement_20_birdies_saved");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Birdies >= 50 && Birdies < 150){
			string AchivIdSearch = ReturnAchi_Id ("achievement_50_birdies_saved");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Birdies >= 150 && Birdies < 450){
			string AchivIdSearch = ReturnAchi_Id ("achievement_150_birdies_saved");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Birdies >= 450 && Birdies < 1000){
			string AchivIdSearch = ReturnAchi_Id ("achievement_450_birdies_saved");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Birdies >= 1000 && Birdies < 2000){
			string AchivIdSearch = ReturnAchi_Id ("achievement_1000_birdies_saved");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Birdies >= 2000){
			string AchivIdSearch = ReturnAchi_Id ("achievement_2000_birdies_saved");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}
	
	}
	
	/// <summary>
	/// Matches exact values only. Stage 28 maps to the final stage key, and any other stage reports
	/// nothing.
	/// </summary>
	public void Check_Achievement_Stage (int Stage){
		
		//new Achievement per Level at the stage 4,8,12,16, 20, 24, 28
		print ("Check_Achievement_Stage Call");
		if 		(Stage == 4) {
			string AchivIdSearch = ReturnAchi_Id ("achievement_stage_4_victory");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Stage == 8){
			string AchivIdSearch = ReturnAchi_Id ("achievement_stage_8_victory");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Stage == 12){
			string AchivIdSearch = ReturnAchi_Id ("achievement_stage_12_victory");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Stage == 16){
			string AchivIdSearch = ReturnAchi_Id ("achievement_stage_16_victory");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Stage == 20){
			string AchivIdSearch = ReturnAchi_Id ("achievement_stage_20_victory");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Stage == 24){
			string AchivIdSearch = ReturnAchi_Id ("achievement_stage_24_victory");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}else if (Stage == 28){
			string AchivIdSearch = ReturnAchi_Id ("achievement_final_stage_victory");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
			
		}
	
	}
	
	public void Check_Achievement_3Stars (){
		print ("Check_Achievement_3Stars Call");
		
		// Stays 1 only if every level from 1 to TotalLevels has exactly 3 stored stars, and the
		// loop stops at the first level that does not. With TotalLevels at 0 or less the loop
		// never runs, so the achievement is reported.
		int ThreeStarsAll = 1;
		
		for (int i = 1; i <= TotalLevels; i++) {
			print ("CurrentStarsLevel " + i + " " + PlayerPrefs.GetInt ("CurrentStarsLevel-" + i));
			if (PlayerPrefs.GetInt("CurrentStarsLevel-" + i) != 3){
				ThreeStarsAll = 0;
				break;
			}
		}
		
		if (ThreeStarsAll == 1){
			string AchivIdSearch = ReturnAchi_Id ("achievement_100_3_stars");
			GooglePlayManager.instance.reportAchievementById(AchivIdSearch);
		}
	
	}
	
	
	
	/// <summary>
	/// Linear search. An unknown key returns an empty string, which the checks still pass to
	/// reportAchievementById.
	/// </summary>
	public string ReturnAchi_Id (string Search ){
		
		for (int i = 0; i < AchievementsName.Length; i++) {
			if (Search == AchievementsName [i]) {
				return AchievementsGooglePlay [i];
			}
		}
		return string.Empty;
		
	}
	
}
