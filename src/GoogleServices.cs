using UnityEngine;

/// <summary>
/// Play Games IDs for the leaderboard and the five medals. puntuacion unlocks the medals at 200,
/// 400, 600, 800 and 1000 points.
/// </summary>
public static class GoogleServices {
	//medallas
	//medalla de diamante
	public const string achievement_medalla_de_diamante = "CgkI2ru2meQBEAIQAw";
	//medalla de plata
	public const string achievement_medalla_de_plata = "CgkI2ru2meQBEAIQAQ";
	//Medalla de bronce
	public const string achievement_medalla_de_bronce = "CgkI2ru2meQBEAIQAA";
	//Medalla de oro
	public const string achievement_medalla_de_oro = "CgkI2ru2meQBEAIQAg";

	//tabla de record
	//Máxima puntuación
	public const string leaderboard_mxima_puntuacin = "CgkI2ru2meQBEAIQBQ";
	//Medalla de platino
	public const string achievement_medalla_de_platino = "CgkI2ru2meQBEAIQBA";
}
