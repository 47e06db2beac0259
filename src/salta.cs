using UnityEngine;

/// <summary>
/// Player controller: the first tap starts the run, later taps jump, and one extra jump is allowed
/// in the air.
/// </summary>
public class salta : MonoBehaviour {

	public Transform comprobador_suelo;
	public float fuerza_salto = 100;
	public LayerMask mascara_suelo;

	private bool en_suelo = true;
	private float comprobador_radio = 0.07f;
	private bool doble_salto;
	public float velocidad = 8;
	private Animator animator;
	private bool corriendo;

	public puntuacion puntuacion;
	private BDRunInTheForest BDRunInTheForest;

		
		void Start() {
		
		BDRunInTheForest = GameObject.FindWithTag ("BD")
			.GetComponent<BDRunInTheForest> ();
	}
	//en awake busca la componente Animator 
	void Awake() {
		animator = GetComponent<Animator> ();
	}

	//funcion para que el personaje se mantenga a una velocidad especifica
	void FixedUpdate(){
		//si el personaje esta corriendo la velocidad en x es igual a 8
		if (corriendo) {
			// Only x is forced each physics step, and y is kept so that jumps and gravity still
			// act.
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidad,
				GetComponent<Rigidbody2D>().velocity.y); 
		}

		//pasa la velocidad en x al animator
		animator.SetFloat ("velx", GetComponent<Rigidbody2D> ().velocity.x);

		//mapea el comprobador_suelo.position y lo guarda como tipo bool en la variable en_suelo
		en_suelo = Physics2D.OverlapCircle (comprobador_suelo.position, comprobador_radio,
			mascara_suelo);

		//si en_suelo se cumple empieza la animación quieto
		animator.SetBool ("quieto", en_suelo);

		//si en_suelo me indica que se ha cumplido entonces doble_salto es false
		if (en_suelo) 
		{
			doble_salto = false;
		}
	}

	//update donde se encontrará el mando por donde va a controlar todo el personaje
	void Update () {

		//control y si quiere saltar?
		if (Input.GetMouseButtonDown(0)) 
		{
			//si el personaje esta corriendo
			if (corriendo) 
			{
				//si en el control permite saltar entonces  puedes saltar 
				if (en_suelo || !doble_salto) 
				{
					//al saltar la velocidad en el eje y es igual a fuerza_salto
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D>().velocity.x, 
						fuerza_salto);

					//si el doble salto no se cumple y en suelo tampoco entonces doble es true 
					if (!doble_salto && !en_suelo) 
					{
						doble_salto = true;
					}
				}
			}else 
			{//de lo contrario el personaje empieza a correr
				corriendo = true;
				// The first tap also flags the run as started and loads the stored best so records
				// can be set.
				BDRunInTheForest.inicia = true;
				puntuacion.actualizaPuntos();
			}
		}
	}
}
