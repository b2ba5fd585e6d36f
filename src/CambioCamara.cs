using UnityEngine;

/// <summary>
/// Camera switcher. Each tap on boton_cambio_camara moves to the next view: states 0 to 2 are
/// chase-camera presets, 3 to 5 the three cockpit positions, then back to 0. Each view enables
/// its own camera and disables the other.
/// </summary>
[System.Serializable]
public class CambioCamara : MonoBehaviour {

	public GUITexture boton_cambio_camara;

	private bool boton_cambio_camara_pulsado;
	private Vector2 input_position;

	/// <summary>
	/// 0 to 2 chase camera, 3 to 5 cockpit camera.
	/// </summary>
	private int estado_camara = 0;

	private Camera camara_exterior;
	private Camera camara_cabina;
	private CarSmoothFollow script_car_smooth_follow;
	private CamaraCabina script_camara_cabina;
	private Transform objetivo_camara_exterior;


	public virtual int GetEstadoCamara () {
		return estado_camara;
	}

	/// <summary>
	/// The same camera objects that EntradaPitStop looks up; the chase script sits on the exterior
	/// camera and the cockpit script on the cockpit camera.
	/// </summary>
	public virtual void Awake () {

		GameObject objeto_camara_exterior = GameObject.Find ("ObjetoCamaraExterior");
		GameObject objeto_camara_cabina = GameObject.Find ("ObjetoCamaraCabina");

		camara_exterior = (Camera) objeto_camara_exterior.GetComponent (typeof (Camera));
		camara_cabina = (Camera) objeto_camara_cabina.GetComponent (typeof (Camera));

		script_car_smooth_follow = (CarSmoothFollow) objeto_camara_exterior.GetComponent (typeof (CarSmoothFollow));
		script_camara_cabina = (CamaraCabina) objeto_camara_cabina.GetComponent (typeof (CamaraCabina));
	}

	public virtual void Start () {

		// The same target CarSmoothFollow takes in its Start.
		objetivo_camara_exterior = GameObject.Find ("ObjetivoCamaraExterior").transform;

		// The race starts in chase view 0.
		camara_exterior.enabled = true;
		camara_cabina.enabled = false;
	}

	public virtual void Update () {

		// A touch that begins on the button marks it; the view changes when that touch ends over
		// the button. The activeInHierarchy check ignores the button while the menus hide it.
		for (int i = 0; i < Input.touchCount; i++) {

			input_position = Input.GetTouch (i).position;

			if (Input.GetTouch (i).phase == TouchPhase.Began) {

				if (boton_cambio_camara.HitTest (input_position) && boton_cambio_camara.gameObject.activeInHierarchy) {
					boton_cambio_camara_pulsado = true;
				}
			}
			else if (Input.GetTouch (i).phase == TouchPhase.Ended && boton_cambio_camara_pulsado) {

				boton_cambio_camara_pulsado = false;

				if (boton_cambio_camara.HitTest (input_position)) {

					estado_camara ++;
					if (estado_camara > 5) estado_camara = 0;

					if (estado_camara < 3) {

						camara_cabina.enabled = false;
						camara_exterior.enabled = true;

						script_car_smooth_follow.SetTarget (objetivo_camara_exterior);

						// View 0 keeps the height and distance CarSmoothFollow starts with; 1 is
						// higher and farther, 2 lower and closer.
						if (estado_camara == 0) {
							script_car_smooth_follow.SetAltura (1.5f);
							script_car_smooth_follow.SetDistancia (5.0f);
						}
						else if (estado_camara == 1) {
							script_car_smooth_follow.SetAltura (2.5f);
							script_car_smooth_follow.SetDistancia (7.0f);
						}
						else {
							script_car_smooth_follow.SetAltura (1.0f);
							script_car_smooth_follow.SetDistancia (3.5f);
						}
					}
					else {

						camara_exterior.enabled = false;
						camara_cabina.enabled = true;

						// States 3, 4 and 5 are the cockpit anchors 0, 1 and 2.
						script_camara_cabina.CambiarPosicion (estado_camara - 3);
					}
				}
			}
		}
	}

}
