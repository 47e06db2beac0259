/*
 * Checks the runner's game rules through the shared Escena base. Each test starts a round with
 * Jugar, moves time with Engine.Frame and Engine.Run, and sends collision and trigger messages by
 * hand. It then reads the static state on BD and Puntos, the player's Rigidbody2D and Animator,
 * the log Registro and the saved text Archivo. The tests treat a Frame(true) call as the first
 * touch. Order matters: the round starts, spawns obstacles and shows the record only after that
 * touch frame.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class JuegoTests : Escena
{
	[Fact]
	public void ElPrimerToqueEmpiezaLaCarreraAVelocidadConstante()
	{
		// With toque false the round loads but does not start, so half a second passes with the
		// player still at x 0.
		Jugar(toque: false);
		Engine.Run(0.5f);
		Assert.False(BD.inicia);
		Assert.Equal(0, Jugador.transform.position.x);
		Engine.Frame(true);
		Engine.Run(1);
		Assert.True(BD.inicia);
		// After the touch the horizontal speed is held at 8 and the same value reaches the
		// Animator's velx.
		Assert.Equal(8, Jugador.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(8, Jugador.GetComponent<Animator>().GetFloat("velx"));
		Assert.True(Jugador.GetComponent<Animator>().GetBool("quieto"));
		Assert.Equal(1, Jugador.transform.position.y);
	}

	[Fact]
	public void UnSoloSaltoEnElAireHastaVolverAlSuelo()
	{
		Jugar();
		var cuerpo = Jugador.GetComponent<Rigidbody2D>();
		// Zeroing the vertical speed before the touch means any positive y afterwards can only
		// come from a new jump.
		bool Salta()
		{
			cuerpo.velocity.y = 0;
			Engine.Frame(true);
			return cuerpo.velocity.y > 0;
		}
		// The first jump and one more in the air both succeed. A third fails until the player is
		// put back at y 1, the resting height seen in the first test.
		Assert.True(Salta());
		Engine.Frame();
		Assert.True(Salta());
		Assert.False(Jugador.GetComponent<Animator>().GetBool("quieto"));
		Assert.False(Salta());
		Jugador.transform.position = new Vector3(Jugador.transform.position.x, 1);
		Engine.Frame();
		Assert.True(Salta());
	}

	[Fact]
	public void UnBloqueDaUnPuntoYUnItemCinco()
	{
		Jugar();
		// A foot landing on block 0 and then collecting prefab 1 gives 1 plus 5 points. The
		// in-game label shows 6 padded to three characters, and the game-over label shows it
		// plain.
		Crear(0).SendMessage("OnCollisionEnter2D", new Collision2D(Jugador, Pie));
		var premio = Crear(1);
		premio.SendMessage("OnTriggerEnter2D", Pie);
		Assert.Equal("  6", Puntos.puntuacionJuego.text);
		Assert.Equal("6", Puntos.puntuacionGameOver.text);
		Assert.True(audioManejador.audio_Manejador.point.isPlaying);
		Assert.True(premio == null);
	}

	[Fact]
	public void UnBloquePuntuaUnaVezYSoloConUnPie()
	{
		Jugar();
		var bloque = Crear(0);
		var suelo = GameObject.Find("suelo");
		// A non-player object and a non-foot collider both score nothing. Of the two later foot
		// contacts only one point results, so the block scores at most once.
		bloque.SendMessage("OnCollisionEnter2D", new Collision2D(Jugador, suelo.GetComponent<Collider2D>()));
		bloque.SendMessage("OnCollisionEnter2D", new Collision2D(suelo, Pie));
		Assert.Equal(0, Puntos.puntos);
		bloque.SendMessage("OnCollisionEnter2D", new Collision2D(Jugador, Buscar<Collider2D>("pieizq")));
		bloque.SendMessage("OnCollisionEnter2D", new Collision2D(Jugador, Pie));
		Assert.Equal(1, Puntos.puntos);
	}

	[Fact]
	public void SoloTrasElPrimerToqueSuperarElMejorMarcaRecord()
	{
		// Before the touch the best label stays blank and beating it is not flagged. The touch
		// shows the stored best of 3, and once the score reaches 6 the label follows the score.
		Jugar(3, false);
		Puntos.incrementarPuntos(5);
		Assert.False(BD.seSupero);
		Assert.Equal("", Puntos.maximaPuntuacion.text);
		Engine.Frame(true);
		Assert.Equal("3", Puntos.maximaPuntuacion.text);
		Puntos.incrementarPuntos(1);
		Assert.True(BD.seSupero);
		Assert.Equal("6", Puntos.maximaPuntuacion.text);
	}

	[Fact]
	public void DesdeElPrimerToqueAparecenObstaculosHastaElGameOver()
	{
		Jugar(toque: false);
		Engine.Run(1);
		Assert.Empty(Obstaculos);
		Engine.Frame(true);
		// The first obstacle appears at the aleatorio marker's x on the touch frame. No second one
		// exists by 1.2 s, and two or three exist by 2.8 s.
		Assert.Equal(Buscar<Transform>("aleatorio").position.x, Assert.Single(Obstaculos).transform.position.x);
		Engine.Run(1.2f);
		Assert.Single(Obstaculos);
		Engine.Run(1.6f);
		Assert.InRange(Obstaculos.Length, 2, 3);
		// After game over the obstacle count stays frozen for five more seconds.
		GameOver(0);
		int antes = Obstaculos.Length;
		Engine.Run(5);
		Assert.Equal(antes, Obstaculos.Length);
	}

	[Fact]
	public void ElJugadorEnElDestructorTerminaLaPartidaYElMejorSoloSeGuardaSiSeSupera()
	{
		Jugar(3);
		var activa = Buscar<ActivaGO>("Main Camera");
		Puntos.incrementarPuntos(6);
		// The foot entering Destructor ends the round with a delay. The score panel is still up
		// one frame later and is replaced by the game-over panel within 0.1 s, with the music
		// stopped and the game-over sound playing.
		GameObject.Find("Destructor").SendMessage("OnTriggerEnter2D", Pie);
		Engine.Frame();
		Assert.True(activa.puntuacion.activeSelf);
		Engine.Run(0.1f);
		Assert.False(activa.puntuacion.activeSelf);
		Assert.True(activa.gameOver.activeSelf);
		Assert.False(activa.GetComponent<AudioSource>().isPlaying);
		Assert.True(activa.gameOverSound.isPlaying);
		// The score of 6 beats the seeded best of 3 and is written as JSON. The replay's 5 does
		// not beat it, so no save is logged.
		Assert.Equal("{\"puntos\":6}", Archivo);
		activa.gameOver.GetComponent<cargaEscena>().jugar();
		Engine.Frame(true);
		Olvidar();
		GameOver(5);
		Assert.DoesNotContain("Se Guardaron los datos", Registro);
	}

	[Fact]
	public void OtroObjetoQueEntraEnElDestructorSeDestruye()
	{
		Jugar();
		var bloque = Crear(0);
		GameObject.Find("Destructor").SendMessage("OnTriggerEnter2D", bloque.GetComponent<Collider2D>());
		Assert.True(bloque == null);
		// A non-player object is destroyed without setting BD.destruye.
		Assert.False(BD.destruye);
	}

	[Theory]
	[InlineData(199, 0)]
	[InlineData(200, 1)]
	[InlineData(400, 2)]
	[InlineData(600, 3)]
	[InlineData(800, 4)]
	[InlineData(1000, 5)]
	public void ElGameOverPublicaElMejorYLasMedallasAlcanzadas(int puntos, int medallas)
	{
		// In every case here the score is posted to the leaderboard, and each 200 points unlocks
		// one more medal, up to five at 1000.
		Jugar();
		GameOver(puntos);
		Assert.Contains("Play Games: score " + puntos + " posted to " + GoogleServices.leaderboard_mxima_puntuacin, Registro);
		var ids = new[] { GoogleServices.achievement_medalla_de_bronce, GoogleServices.achievement_medalla_de_plata,
			GoogleServices.achievement_medalla_de_oro, GoogleServices.achievement_medalla_de_diamante, GoogleServices.achievement_medalla_de_platino };
		for (int i = 0; i < ids.Length; i++)
		{
			Assert.Equal(i < medallas, Registro.Contains("achievement " + ids[i] + " at 100"));
		}
	}

	[Fact]
	public void SinSesionNoSePublicaNada()
	{
		Jugar();
		// After signing out before game over, neither the score nor any medal reaches Play Games.
		PlayGamesPlatform.Instance.SignOut();
		GameOver(1000);
		Assert.DoesNotContain("posted", Registro);
		Assert.DoesNotContain("achievement ", Registro);
	}

	[Fact]
	public void ElFondoSeMueveYLaCamaraSigueAlJugador()
	{
		Jugar(toque: false);
		var fondo = Buscar<Renderer>("fondo").material;
		Engine.Run(0.5f);
		Assert.Equal(0, fondo.mainTextureOffset.x);
		Engine.Frame(true);
		Engine.Run(3);
		Assert.NotEqual(0, fondo.mainTextureOffset.x);
		// After three seconds of running, the camera sits 8 units ahead of the player, and the
		// layers capa0 and capa1 are at x 60 and 20.
		Assert.Equal(Jugador.transform.position.x + 8, Camera.main.transform.position.x, 3);
		Assert.Equal(60, GameObject.Find("capa0").transform.position.x);
		Assert.Equal(20, GameObject.Find("capa1").transform.position.x);
	}
}
