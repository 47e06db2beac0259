using UnityEngine;
using Xunit;

public class MenuTests : Escena
{
	[Fact]
	public void RankingMuestraElMejorPublicadoYMedallasLaLista()
	{
		Jugar();
		GameOver(5);
		var gameOver = Buscar<cargaEscena>("gameOver");
		gameOver.ranking();
		gameOver.medallas();
		gameOver.men();
		Buscar<carga>("menu").ranking();
		Buscar<carga>("menu").medallas();
		var tabla = "Play Games: leaderboard " + GoogleServices.leaderboard_mxima_puntuacin + ": best 5";
		Assert.Equal(2, Registro.Split(tabla).Length - 1);
		Assert.Equal(2, Registro.Split("Play Games: achievements unlocked").Length - 1);
	}
}
