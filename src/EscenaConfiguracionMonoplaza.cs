/*
 * Runs a touch-screen car setup screen where the player spends money on four upgrade tracks and
 * two kinds of kit, cycles the car's paint through eight materials, and moves on to the next
 * scene. Start loads the money, upgrade levels and kit counts from saved data and fills in the
 * GUI. Update then works in two phases: a touch that begins over an enabled button sets that
 * button's flag and dims it, and once no finger is on the screen the first flag that is set gets
 * acted on. Every purchase goes through DescontarDinero, writes the new value to PlayerPrefs,
 * redraws the bars or kit labels, and re-dims the buttons according to the money left.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class EscenaConfiguracionMonoplaza : MonoBehaviour 
{
	
	//MEJORAS MONOPLAZA
	public GUITexture[] array_barras_mejoras_engine;
	/// <summary>
	/// Each array holds the bar images for one upgrade track. EstablecerBarritasMejoras colours
	/// them by index against the matching level, so bar i counts as filled once the level is above
	/// i.
	/// </summary>
	public GUITexture[] array_barras_mejoras_aerodinamica;
	public GUITexture[] array_barras_mejoras_resistencia_neumaticos;
	public GUITexture[] array_barras_mejoras_resistencia_impactos;
	
	/// <summary>
	/// Upgrade levels run from 0 up, and a press is only accepted while a level is below 4. For the
	/// bars to show every step, each bar array needs at least 4 entries.
	/// </summary>
	private int nivel_mejoras_engine;
	private int nivel_mejoras_aerodinamica;
	private int nivel_mejoras_resistencia_neumaticos;
	private int nivel_mejoras_resistencia_impactos;
	
			
	
	
	//COSAS DE LA GUI	
	public GUIText texto_dinero;
	public GUIText guitext_kit_neumaticos;
	public GUIText guitext_kit_carroceria;
	
	public GUIText guitext_mejoras_motor;
	public GUIText guitext_mejoras_aerodinamicas;
	public GUIText guitext_resistencia_neumaticos;			
	public GUIText guitext_resistencia_impactos;
	
	public GUIText guitext_boton_iniciar_carrera;
	
	
	
	public GUITexture boton_mejorar_engine;
	public GUITexture boton_mejorar_aerodinamica;
	public GUITexture boton_mejorar_resistencia_neumaticos;
	public GUITexture boton_mejorar_resistencia_impactos;
	
	public GUITexture boton_comprar_kit_neumaticos;
	public GUITexture boton_comprar_kit_carroceria;
	
	
	public GUITexture boton_iniciar_carrera;
	
	
	public GUITexture boton_flecha_derecha;
	public GUITexture boton_flecha_izquierda;
	

	/// <summary>
	/// Press flags are set in the touch-began pass and cleared when the action runs on release. A
	/// flag stays set until a frame arrives with no touches at all.
	/// </summary>
	private bool boton_mejorar_engine_pulsado = false;
	private bool boton_mejorar_aerodinamica_pulsado = false;
	private bool boton_mejorar_resistencia_neumaticos_pulsado = false;
	private bool boton_mejorar_resistencia_impactos_pulsado = false;
	
	private bool boton_comprar_kit_neumaticos_pulsado = false;
	private bool boton_comprar_kit_carroceria_pulsado = false;
	
	private bool boton_iniciar_carrera_pulsado = false;
	
	private bool boton_flecha_derecha_pulsado = false;
	private bool boton_flecha_izquierda_pulsado = false;
	
	
	/// <summary>
	/// In-memory copy of the saved money (VariablesGlobales). DescontarDinero keeps the two in step.
	/// </summary>
	private int dinero;
	
	/// <summary>
	/// Alpha values for a button: 0.2 shows it as pressed or unaffordable, 1.0 shows it as normal.
	/// </summary>
	private float luminosidad_boton_pulsado = 0.2f;
	private float luminosidad_boton = 1.0f;
	
	
	//SONIDOS
	AudioSource efecto_sonido_boton;
	public AudioClip clip_sonido_comprar;
	public AudioClip clip_sonido_boton;
	
	
	
	
	public GameObject letreros_full_version;




	//OBJETOS DE LA CARROCERIA
	public GameObject carroceria;
	public GameObject aleron_delantero;
	public GameObject aleron_trasero;
	
	
	public Material[] array_materiales;
	
	/// <summary>
	/// Index into array_materiales. The arrows wrap it within 0..7, and it is handed on as
	/// VariablesGlobales.coche_seleccionado when the race starts.
	/// </summary>
	private int contador_monoplaza_seleccionado;
	
	
	
	

	
	
	private Vector2 input_position;
	
	
	
	/// <summary>
	/// Set by CargarEscena so that later start presses do not begin a second load while the click
	/// sound is still playing.
	/// </summary>
	bool cargando_escena = false;


	// Use this for initialization
	public virtual void Start () 
	{
		VariablesGlobales.lloviendo = false;
		// Texts are taken from TextoJuego before anything else runs, so the labels show the
		// current language on the first frame.
		AjustarGUI ();
		
		
		// With no saved value the balance starts at the default money.
		dinero = VariablesGlobales.GetDinero();
		
		// The AudioSource on this same GameObject plays every button and purchase sound. Its clip
		// is also what CargarEscena plays and waits on.
		efecto_sonido_boton = (AudioSource)GetComponent(typeof(AudioSource));
		
		texto_dinero.text = dinero.ToString() + "$";
		
		// Material 0 matches the default value 0 of contador_monoplaza_seleccionado.
		EstablecerMateriales(0);
		
		// Levels have to be loaded from PlayerPrefs before EstablecerBarritasMejoras, because the
		// bars are drawn from those fields.
		RecuperarMejorarMonoplazaActualWC();
		EstablecerBarritasMejoras();
		
		EstablecerNumeroKits();
		
		
		LetrerosFullVersion();
	}



	// Update is called once per frame
	public virtual void Update () 
	{
		//COMPRAR MEJORAS---------------------------------------
		for (int i=0;i<Input.touchCount;i++)
		if(Input.GetTouch(i).phase == TouchPhase.Began)
		{
			// The position is in screen pixels, which is what GUITexture.HitTest expects.
			input_position = Input.GetTouch(i).position;
			
			
			// An upgrade press only counts when all of these hold: the button is hit, there is
			// money for the 10000 price, the level is below 4, and the version string is the full
			// one. Any other touch on a disabled button falls through to the next else-if.
			if(boton_mejorar_engine.HitTest(input_position) && dinero >= 10000 && nivel_mejoras_engine < 4 && VariablesGlobales.version == "Version_COMPLETA") //COMPRAR
			{
				boton_mejorar_engine_pulsado = true;
				
				Color color_boton = boton_mejorar_engine.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_mejorar_engine.color = color_boton;
			}
			
			else if(boton_mejorar_aerodinamica.HitTest(input_position) && dinero >= 10000 && nivel_mejoras_aerodinamica < 4 && VariablesGlobales.version == "Version_COMPLETA") //COMPRAR
			{
				boton_mejorar_aerodinamica_pulsado = true;
				
				Color color_boton = boton_mejorar_aerodinamica.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_mejorar_aerodinamica.color = color_boton;
			}
			
			
			else if(boton_mejorar_resistencia_neumaticos.HitTest(input_position) && dinero >= 10000 && nivel_mejoras_resistencia_neumaticos < 4 && VariablesGlobales.version == "Version_COMPLETA") //COMPRAR
			{
				boton_mejorar_resistencia_neumaticos_pulsado = true;
				
				Color color_boton = boton_mejorar_resistencia_neumaticos.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_mejorar_resistencia_neumaticos.color = color_boton;
			}
			
			else if(boton_mejorar_resistencia_impactos.HitTest(input_position) && dinero >= 10000 && nivel_mejoras_resistencia_impactos < 4 && VariablesGlobales.version == "Version_COMPLETA") //COMPRAR
			{
				boton_mejorar_resistencia_impactos_pulsado = true;		
				
				Color color_boton = boton_mejorar_resistencia_impactos.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_mejorar_resistencia_impactos.color = color_boton;
			}
			
			
			else if(boton_comprar_kit_neumaticos.HitTest(input_position) && dinero >= 10000) //COMPRAR
			{
				// Kits skip the version and level checks and only need the 10000 price.
				boton_comprar_kit_neumaticos_pulsado = true;
				
				Color color_boton = boton_comprar_kit_neumaticos.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_comprar_kit_neumaticos.color = color_boton;
			}
			
			else if(boton_comprar_kit_carroceria.HitTest(input_position) && dinero >= 10000) //COMPRAR
			{
				boton_comprar_kit_carroceria_pulsado = true;
				
				
				Color color_boton = boton_comprar_kit_carroceria.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_comprar_kit_carroceria.color = color_boton;
			}
			
			
			else if(boton_iniciar_carrera.HitTest(input_position))
			{
				// Unlike the other buttons, the start button is not dimmed when pressed.
				boton_iniciar_carrera_pulsado = true;		
			}
			
			
			else if(boton_flecha_derecha.HitTest(input_position))
			{
				boton_flecha_derecha_pulsado = true;
				
				
				Color color_boton = boton_flecha_derecha.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_flecha_derecha.color = color_boton;
			}
			
			else if(boton_flecha_izquierda.HitTest(input_position))
			{
				boton_flecha_izquierda_pulsado = true;
				
				
				
				Color color_boton = boton_flecha_izquierda.color;
				color_boton.a = luminosidad_boton_pulsado;
				boton_flecha_izquierda.color = color_boton;
			}
		}
		
		
		
		
		
		
		//EL TOUCH SE HA REALIZADO---------------------------------------------------------------
		    
		if(Input.touchCount == 0)
		{
		
			
			// Runs on a frame with zero touches, so a purchase happens when the finger lifts, not
			// when it lands. Because the branches are an else-if chain, only one flag is handled
			// per frame.
			if(boton_mejorar_engine_pulsado == true)
			{
				boton_mejorar_engine_pulsado = false;		
				
				// Money is taken before the level goes up. It was checked against the price when
				// the touch began, not here.
				DescontarDinero(10000);
				
				nivel_mejoras_engine += 1;
				
				EstablecerBarritasMejoras();
				
				
				// The level is saved straight away, so leaving the scene keeps the purchase.
				PlayerPrefs.SetInt("MejorasEngine", nivel_mejoras_engine);
				
				
				Color color_boton = boton_mejorar_engine.color;
				color_boton.a = luminosidad_boton;
				boton_mejorar_engine.color = color_boton;
				
				// Restoring full alpha above and then calling this lets it dim every purchase
				// button again if the remaining money fell below 10000.
				EstablecerLuminosidadBotonesComprar();
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_comprar, 1.0f);
			}
			
			
			else if(boton_mejorar_aerodinamica_pulsado == true)
			{
				boton_mejorar_aerodinamica_pulsado = false;		
				
				DescontarDinero(10000);
				
				nivel_mejoras_aerodinamica += 1;
				
				EstablecerBarritasMejoras();
				
				
				PlayerPrefs.SetInt("MejorasAerodinamica", nivel_mejoras_aerodinamica);
				
				
				Color color_boton = boton_mejorar_aerodinamica.color;
				color_boton.a = luminosidad_boton;
				boton_mejorar_aerodinamica.color = color_boton;
				
				EstablecerLuminosidadBotonesComprar();
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_comprar, 1.0f);
			}
			
			
			else if(boton_mejorar_resistencia_neumaticos_pulsado == true)
			{
				boton_mejorar_resistencia_neumaticos_pulsado = false;		
				
				DescontarDinero(10000);
				
				nivel_mejoras_resistencia_neumaticos += 1;
				
				EstablecerBarritasMejoras();
				
				
				// The tyre-resistance level is written under "MejorasResistenciaImpactos", and the
				// impact level further down under "MejorasResistenciaNeumaticos".
				// RecuperarMejorarMonoplazaActualWC reads them back with the same crossed pairing,
				// so the two places have to change together.
				PlayerPrefs.SetInt("MejorasResistenciaImpactos", nivel_mejoras_resistencia_neumaticos);
				
				
				Color color_boton = boton_mejorar_resistencia_neumaticos.color;
				color_boton.a = luminosidad_boton;
				boton_mejorar_resistencia_neumaticos.color = color_boton;
				
				EstablecerLuminosidadBotonesComprar();
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_comprar, 1.0f);
			}
			
			
			else if(boton_mejorar_resistencia_impactos_pulsado == true)
			{
				boton_mejorar_resistencia_impactos_pulsado = false;		
				
				DescontarDinero(10000);
				
				nivel_mejoras_resistencia_impactos += 1;
				
				EstablecerBarritasMejoras();
				
				
				PlayerPrefs.SetInt("MejorasResistenciaNeumaticos", nivel_mejoras_resistencia_impactos);
				
				
				Color color_boton = boton_mejorar_resistencia_impactos.color;
				color_boton.a = luminosidad_boton;
				boton_mejorar_resistencia_impactos.color = color_boton;
				
				EstablecerLuminosidadBotonesComprar();
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_comprar, 1.0f);
			}
			
			
			
			
			else if(boton_comprar_kit_neumaticos_pulsado == true)
			{
				boton_comprar_kit_neumaticos_pulsado = false;		
				
				DescontarDinero(10000);
				
				// An absent key reads as 1, so the first purchase stores 2.
				PlayerPrefs.SetInt("KitNeumaticos", PlayerPrefs.GetInt("KitNeumaticos", 1) + 1);
				
				EstablecerNumeroKits();
				
				
				Color color_boton = boton_comprar_kit_neumaticos.color;
				color_boton.a = luminosidad_boton;
				boton_comprar_kit_neumaticos.color = color_boton;
				
				EstablecerLuminosidadBotonesComprar();
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_comprar, 1.0f);
			}
			
			else if(boton_comprar_kit_carroceria_pulsado == true)
			{
				boton_comprar_kit_carroceria_pulsado = false;		
				
				DescontarDinero(10000);
				
				PlayerPrefs.SetInt("KitCarroceria", PlayerPrefs.GetInt("KitCarroceria", 1) + 1);
				
				EstablecerNumeroKits();
				
				Color color_boton = boton_comprar_kit_carroceria.color;
				color_boton.a = luminosidad_boton;
				boton_comprar_kit_carroceria.color = color_boton;
				
				EstablecerLuminosidadBotonesComprar();
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_comprar, 1.0f);
			}
			
			
			
			
			else if(boton_iniciar_carrera_pulsado == true)
			{
				boton_iniciar_carrera_pulsado = false;		
				
				// The chosen paint index is stored before either scene load, so the next scene
				// sees it whichever branch is taken.
				VariablesGlobales.coche_seleccionado = contador_monoplaza_seleccionado;
				
				// CargarEscena plays efecto_sonido_boton.clip and waits for its length, which is
				// why the clip is assigned here first.
				efecto_sonido_boton.clip = clip_sonido_boton;
				
				// The alert scene is chosen only when at least one kit count is below 1, the lap
				// setting (default 3) is above 1, and the mode is world championship. The return
				// leaves Update straight after starting that load.
				if(PlayerPrefs.GetInt("KitNeumaticos", 1) < 1 || PlayerPrefs.GetInt("KitCarroceria", 1) < 1)
				if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 3) > 1 && VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP")
				{StartCoroutine(CargarEscena("ESCENA_MENSAJE_ALERTA_KITS")); return;}
				
				
				StartCoroutine(CargarEscena("MENU_OPCIONES_CLIMA_CARRERA"));
			}
			
			
			else if(boton_flecha_derecha_pulsado == true)
			{
				boton_flecha_derecha_pulsado = false;		
				
				
				Color color_boton = boton_flecha_derecha.color;
				color_boton.a = luminosidad_boton;
				boton_flecha_derecha.color = color_boton;
				
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_boton, 1.0f);
				
				
				// Moves forward through the eight materials: 7 wraps to 0, and 3 becomes 4.
				if(contador_monoplaza_seleccionado == 7)
					contador_monoplaza_seleccionado = 0;
				else
					contador_monoplaza_seleccionado++;
					
					
				EstablecerMateriales(contador_monoplaza_seleccionado);
			}
			
			else if(boton_flecha_izquierda_pulsado == true)
			{
				boton_flecha_izquierda_pulsado = false;		
				
				
				Color color_boton = boton_flecha_izquierda.color;
				color_boton.a = luminosidad_boton;
				boton_flecha_izquierda.color = color_boton;
				
				
				efecto_sonido_boton.PlayOneShot(clip_sonido_boton, 1.0f);
				
				
				// Moves backward, with 0 wrapping to 7.
				if(contador_monoplaza_seleccionado == 0)
					contador_monoplaza_seleccionado = 7;
				else
					contador_monoplaza_seleccionado--;
					
					
				EstablecerMateriales(contador_monoplaza_seleccionado);
			}
		}
		
	}
	
	public virtual void LetrerosFullVersion ()  
	{
		// The full-version signs are shown only when the version string differs from the full one.
		if(VariablesGlobales.version == "Version_COMPLETA")
			letreros_full_version.SetActive(false);
		
		else
			letreros_full_version.SetActive(true);
	}



	

	
	/// <summary>
	/// Subtracts the amount, then saves it and redraws the label. For example, 25000 minus 10000
	/// saves 15000 and shows "15000$".
	/// </summary>
	public virtual void DescontarDinero(int d)  
	{
		dinero-=d;
		
		VariablesGlobales.SetDinero(dinero);
		
		texto_dinero.text = dinero.ToString() + "$";
		
	}

	public virtual void EstablecerLuminosidadBotonesComprar () 
	{
		// The threshold equals the price of every item, so each purchase button gets dimmed
		// together as soon as one purchase no longer fits.
		if(dinero < 10000)
		{
			Color color_boton = boton_mejorar_engine.color;
			color_boton.a = luminosidad_boton_pulsado;
			boton_mejorar_engine.color = color_boton;
			
			
			color_boton = boton_mejorar_aerodinamica.color;
			color_boton.a = luminosidad_boton_pulsado;
			boton_mejorar_aerodinamica.color = color_boton;
			
			
			color_boton = boton_mejorar_resistencia_neumaticos.color;
			color_boton.a = luminosidad_boton_pulsado;
			boton_mejorar_resistencia_neumaticos.color = color_boton;
			
			
			color_boton = boton_mejorar_resistencia_impactos.color;
			color_boton.a = luminosidad_boton_pulsado;
			boton_mejorar_resistencia_impactos.color = color_boton;
			
			
			
			color_boton = boton_comprar_kit_carroceria.color;
			color_boton.a = luminosidad_boton_pulsado;
			boton_comprar_kit_carroceria.color = color_boton;
			
			
			color_boton = boton_comprar_kit_neumaticos.color;
			color_boton.a = luminosidad_boton_pulsado;
			boton_comprar_kit_neumaticos.color = color_boton;
		}
		
		else
		{
			Color color_boton = boton_mejorar_engine.color;
			color_boton.a = luminosidad_boton;
			boton_mejorar_engine.color = color_boton;
			
			
			color_boton = boton_mejorar_aerodinamica.color;
			color_boton.a = luminosidad_boton;
			boton_mejorar_aerodinamica.color = color_boton;
			
			
			color_boton = boton_mejorar_resistencia_neumaticos.color;
			color_boton.a = luminosidad_boton;
			boton_mejorar_resistencia_neumaticos.color = color_boton;
			
			
			color_boton = boton_mejorar_resistencia_impactos.color;
			color_boton.a = luminosidad_boton;
			boton_mejorar_resistencia_impactos.color = color_boton;
			
			
			
			
			color_boton = boton_comprar_kit_carroceria.color;
			color_boton.a = luminosidad_boton;
			boton_comprar_kit_carroceria.color = color_boton;
			
			
			color_boton = boton_comprar_kit_neumaticos.color;
			color_boton.a = luminosidad_boton;
			boton_comprar_kit_neumaticos.color = color_boton;
		}
	}
	
	
	public virtual void EstablecerMateriales (int indice_material) 
	{
		// The index must be below array_materiales.Length. The arrows send 0..7, so the array
		// needs 8 materials. Body and both wings always get the same material.
		carroceria.renderer.material = array_materiales[indice_material];
		aleron_delantero.renderer.material = array_materiales[indice_material];
		aleron_trasero.renderer.material = array_materiales[indice_material];
	}
	
	
	public virtual void EstablecerBarritasMejoras () 
	{
		
		// Level 2 with four bars gives indices 0 and 1 grey, and indices 2 and 3 black, because
		// the test level <= i is true from index 2 on.
		for(int i = 0; i < array_barras_mejoras_engine.Length; i++)
		{
			if(nivel_mejoras_engine <= i)
				array_barras_mejoras_engine[i].color = Color.black;
			
			else
				array_barras_mejoras_engine[i].color = Color.grey;
		}
		
		
		for(int i = 0; i < array_barras_mejoras_aerodinamica.Length; i++)
		{
			if(nivel_mejoras_aerodinamica <= i)
				array_barras_mejoras_aerodinamica[i].color = Color.black;
			
			else
				array_barras_mejoras_aerodinamica[i].color = Color.grey;
		}
		
		
		for(int i = 0; i < array_barras_mejoras_resistencia_neumaticos.Length; i++)
		{
			if(nivel_mejoras_resistencia_neumaticos <= i)
				array_barras_mejoras_resistencia_neumaticos[i].color = Color.black;
			
			else
				array_barras_mejoras_resistencia_neumaticos[i].color = Color.grey;
		}
		
		
		for(int i = 0; i < array_barras_mejoras_resistencia_impactos.Length; i++)
		{
			if(nivel_mejoras_resistencia_impactos <= i)
				array_barras_mejoras_resistencia_impactos[i].color = Color.black;
			
			else
				array_barras_mejoras_resistencia_impactos[i].color = Color.grey;
		}
	}
	
	
	
	public virtual void EstablecerNumeroKits () 
	{
		
		// A kit count missing from PlayerPrefs shows as "x1", the same default used when buying
		// and when checking before a race.
		guitext_kit_neumaticos.text = "x" + PlayerPrefs.GetInt("KitNeumaticos", 1).ToString();
		
		guitext_kit_carroceria.text = "x" + PlayerPrefs.GetInt("KitCarroceria", 1).ToString();   
		
	}
	
	public virtual void RecuperarMejorarMonoplazaActualWC () 
	{
		      
		// Missing keys give level 0, so a fresh save shows every bar black.
		nivel_mejoras_engine = PlayerPrefs.GetInt("MejorasEngine", 0);
		nivel_mejoras_aerodinamica = PlayerPrefs.GetInt("MejorasAerodinamica", 0);
		// The crossed keys match the ones written in Update, so each level comes back into the
		// field it was saved from.
		nivel_mejoras_resistencia_neumaticos = PlayerPrefs.GetInt("MejorasResistenciaImpactos", 0);
		nivel_mejoras_resistencia_impactos = PlayerPrefs.GetInt("MejorasResistenciaNeumaticos", 0);
		
	}
	
	public virtual void AjustarGUI () 
	{
		guitext_mejoras_motor.text = TextoJuego.mejoras_motor;
		guitext_mejoras_aerodinamicas.text = TextoJuego.mejoras_aerodinamicas;
		guitext_resistencia_neumaticos.text = TextoJuego.resistencia_neumaticos;
		guitext_resistencia_impactos.text = TextoJuego.resistencia_impactos;
		
		// The start button shows the "continue" text, since it leads on to the weather options or
		// the kit alert scene.
		guitext_boton_iniciar_carrera.text = TextoJuego.boton_continuar;		
	}
	
	public virtual IEnumerator CargarEscena (string escena) 
	{
		// Only the first call does anything. Later calls end at once while cargando_escena stays
		// true, and it is never reset in this scene.
		if(cargando_escena == false)
		{
			cargando_escena = true;
			
			efecto_sonido_boton.PlayOneShot(efecto_sonido_boton.clip, 1.0f);
			// Waiting the clip's length lets the click finish before Application.LoadLevel tears
			// down the scene.
			yield return new WaitForSeconds(efecto_sonido_boton.clip.length);
			
			Application.LoadLevel(escena);
		}
	}
}
