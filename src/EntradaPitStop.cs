/*
 * Runs a pit-stop minigame for the player's car. When the Player-tagged car enters this object's
 * trigger, the car is frozen, the strategy menu opens, and after the menu closes, clickable
 * GUITexture buttons are laid over the car's four wheels and body. Clicking a remove button hides
 * that wheel's mesh; once all four are off, the chosen tyre type is applied and place buttons
 * appear. The body needs a dismantle click followed by a repair click. When four wheels are placed
 * and the body is repaired, FinalizarPitStop restores tyres, body and fuel, frees the car, counts
 * the stop and parks every button off-screen again, and the trigger stays disabled for twenty
 * seconds. Update handles the clicks and the completion check, while coroutines supply the
 * one-second delays.
 */
using System.Collections;

[System.Serializable]
public class EntradaPitStop : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Wheel meshes found by name in Start. The index 0 to 3 matches the suffix of the remove and
    /// place buttons, and a mesh is hidden while its wheel is off.
    /// </summary>
    private UnityEngine.GameObject rueda_monoplaza_0;
    private UnityEngine.GameObject rueda_monoplaza_1;
    private UnityEngine.GameObject rueda_monoplaza_2;
    private UnityEngine.GameObject rueda_monoplaza_3;
    /// <summary>
    /// Remove buttons, one per wheel, assigned in the Inspector. They must be set before Awake
    /// because SituarGUIInicio already uses them there.
    /// </summary>
    public UnityEngine.GUITexture gui_quitar_rueda_monoplaza_0;
    public UnityEngine.GUITexture gui_quitar_rueda_monoplaza_1;
    public UnityEngine.GUITexture gui_quitar_rueda_monoplaza_2;
    public UnityEngine.GUITexture gui_quitar_rueda_monoplaza_3;
    /// <summary>
    /// Place buttons. They become visible only after all four wheels are off, and each hides itself
    /// after one click.
    /// </summary>
    public UnityEngine.GUITexture gui_colocar_rueda_monoplaza_0;
    public UnityEngine.GUITexture gui_colocar_rueda_monoplaza_1;
    public UnityEngine.GUITexture gui_colocar_rueda_monoplaza_2;
    public UnityEngine.GUITexture gui_colocar_rueda_monoplaza_3;
    /// <summary>
    /// Body buttons: dismantle is clicked first and swaps itself for repair, and repair then sets
    /// carroceria_cambiada.
    /// </summary>
    public UnityEngine.GUITexture gui_desmontar_carroceria;
    public UnityEngine.GUITexture gui_reparar_carroceria;
    /// <summary>
    /// Number of place clicks in the current stop. Reaching 4 together with carroceria_cambiada
    /// ends the stop, and both are reset just before FinalizarPitStop.
    /// </summary>
    private int ruedas_cambiadas;
    private bool carroceria_cambiada;
    /// <summary>
    /// AudioSource on this object; its clip plays on every handled button click.
    /// </summary>
    private UnityEngine.AudioSource sound_atornillador;
    private ControlCochePlayer script_control_coche_player;
    private Carroceria script_carroceria;
    private Neumaticos script_neumaticos;
    private DepositoGasolina script_deposito_gasolina;
    private GUICarrera script_gui_carrera;
    private CambioCamara script_cambio_camara;
    private MenuEstrategia script_menu_estrategia;
    private UnityEngine.GameObject menu_estrategia;
    private UnityEngine.GameObject player;
    /// <summary>
    /// Counts completed stops only: it is incremented in FinalizarPitStop, never on entry.
    /// </summary>
    private int numero_entradas_pitstop;
    /// <summary>
    /// Which wheels are currently off during the remove phase. It is allocated in Start, so it is
    /// null until then, and all four entries are cleared together when the fourth wheel comes off.
    /// </summary>
    private bool[] array_rueda_desmontada;
    /// <summary>
    /// True from trigger entry until FinalizarPitStop. Update only places the wheel buttons while
    /// it is set, and GetEnParada reports it.
    /// </summary>
    private bool en_parada;
    /// <summary>
    /// One-shot latch set one second after entry by SetActivarGUICambiarRuedas and cleared by
    /// Update when it starts SituarGUIRuedas, so the buttons are laid out once per stop.
    /// </summary>
    private bool activar_gui_cambiar_ruedas;
    private float retardo_aparicion_gui_ruedas;
    private UnityEngine.Camera camara_exterior;
    private UnityEngine.Camera camara_cabina;
    /// <summary>
    /// Stays at the enum's zero value until SetNeumaticosSeleccionados is called. It is read when
    /// the fourth wheel comes off and again for the HUD in FinalizarPitStop.
    /// </summary>
    private TipoNeumatico tipo_neumaticos_seleccionados;
    public EntradaPitStop()
    {
    }
    /// <summary>
    /// The int is cast straight to TipoNeumatico with no range check, and it takes effect only at
    /// the next fourth-wheel removal.
    /// </summary>
    public virtual void SetNeumaticosSeleccionados(int indice_neumatico)
    {
        tipo_neumaticos_seleccionados = (TipoNeumatico)indice_neumatico;
    }
    public virtual int GetNumeroEntradasPitStop()
    {
        return numero_entradas_pitstop;
    }
    public virtual bool GetEnParada()
    {
        return en_parada;
    }
    /// <summary>
    /// Cameras and the strategy menu are looked up by object name, so a missing camera object makes
    /// the GetComponent call on the null result throw. SituarGUIInicio runs here, before Start, so
    /// the buttons begin hidden and sized for the current screen; it needs only the
    /// Inspector-assigned textures, not the wheels found in Start.
    /// </summary>
    public virtual void Awake()
    {
        camara_cabina = (UnityEngine.Camera)UnityEngine.GameObject.Find("ObjetoCamaraCabina").GetComponent(typeof(UnityEngine.Camera));
        camara_exterior = (UnityEngine.Camera)UnityEngine.GameObject.Find("ObjetoCamaraExterior").GetComponent(typeof(UnityEngine.Camera));
        menu_estrategia = UnityEngine.GameObject.Find("MenuEstrategia");
        SituarGUIInicio();
        sound_atornillador = (UnityEngine.AudioSource)GetComponent(typeof(UnityEngine.AudioSource));
    }
    /// <summary>
    /// Caches the wheel meshes, the Player-tagged car with its control, body, tyre and fuel
    /// scripts, and the GameLogic scripts. Every later method reads these fields.
    /// </summary>
    public virtual void Start()
    {
        rueda_monoplaza_0 = UnityEngine.GameObject.Find("MeshRuedaMonoplaza_0");
        rueda_monoplaza_1 = UnityEngine.GameObject.Find("MeshRuedaMonoplaza_1");
        rueda_monoplaza_2 = UnityEngine.GameObject.Find("MeshRuedaMonoplaza_2");
        rueda_monoplaza_3 = UnityEngine.GameObject.Find("MeshRuedaMonoplaza_3");
        player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
        script_control_coche_player = (ControlCochePlayer)player.GetComponent(typeof(ControlCochePlayer));
        script_carroceria = (Carroceria)player.GetComponent(typeof(Carroceria));
        script_neumaticos = (Neumaticos)player.GetComponent(typeof(Neumaticos));
        script_deposito_gasolina = (DepositoGasolina)player.GetComponent(typeof(DepositoGasolina));
        UnityEngine.GameObject game_logic = UnityEngine.GameObject.Find("GameLogic");
        script_gui_carrera = (GUICarrera)game_logic.GetComponent(typeof(GUICarrera));
        script_cambio_camara = (CambioCamara)game_logic.GetComponent(typeof(CambioCamara));
        script_menu_estrategia = (MenuEstrategia)game_logic.GetComponent(typeof(MenuEstrategia));
        array_rueda_desmontada = new bool[4];
    }
    public virtual void Update()
    {
        // Buttons are laid out only when a stop is active, the strategy menu has been closed, and
        // the one-second latch has fired. Clearing the latch first stops the coroutine from being
        // started again on the next frame.
        if (en_parada && !menu_estrategia.activeInHierarchy && activar_gui_cambiar_ruedas)
        {
            activar_gui_cambiar_ruedas = false;
            StartCoroutine_Auto(SituarGUIRuedas(1.0F));
        }
        // A click is handled by at most one button per frame, in the order remove 0 to 3, place 0
        // to 3, dismantle, repair. Besides the activeInHierarchy test, hidden buttons are parked
        // at x = Screen.width, just past the right edge.
        if (UnityEngine.Input.GetMouseButtonDown(0))
            if (gui_quitar_rueda_monoplaza_0.HitTest(UnityEngine.Input.mousePosition) && gui_quitar_rueda_monoplaza_0.gameObject.activeInHierarchy)
            {
                // Hiding the mesh shows the wheel as removed. The flag must be set before
                // ActivarBotonesColocarRuedas, which hides this button and, on the last wheel,
                // reveals all four place buttons.
                rueda_monoplaza_0.SetActive(false);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                array_rueda_desmontada[0] = true;
                ActivarBotonesColocarRuedas(0);
            }
            else if (gui_quitar_rueda_monoplaza_1.HitTest(UnityEngine.Input.mousePosition) && gui_quitar_rueda_monoplaza_1.gameObject.activeInHierarchy)
            {
                rueda_monoplaza_1.SetActive(false);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                array_rueda_desmontada[1] = true;
                ActivarBotonesColocarRuedas(1);
            }
            else if (gui_quitar_rueda_monoplaza_2.HitTest(UnityEngine.Input.mousePosition) && gui_quitar_rueda_monoplaza_2.gameObject.activeInHierarchy)
            {
                rueda_monoplaza_2.SetActive(false);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                array_rueda_desmontada[2] = true;
                ActivarBotonesColocarRuedas(2);
            }
            else if (gui_quitar_rueda_monoplaza_3.HitTest(UnityEngine.Input.mousePosition) && gui_quitar_rueda_monoplaza_3.gameObject.activeInHierarchy)
            {
                rueda_monoplaza_3.SetActive(false);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                array_rueda_desmontada[3] = true;
                ActivarBotonesColocarRuedas(3);
            }
            else if (gui_colocar_rueda_monoplaza_0.HitTest(UnityEngine.Input.mousePosition) && gui_colocar_rueda_monoplaza_0.gameObject.activeInHierarchy)
            {
                // Each place button is hidden and moved off-screen after its click, so it adds to
                // ruedas_cambiadas only once per stop; four distinct clicks reach the count of 4.
                ruedas_cambiadas++;
                rueda_monoplaza_0.SetActive(true);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                gui_colocar_rueda_monoplaza_0.gameObject.SetActive(false);
                UnityEngine.Rect inset = gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset;
                inset.x = UnityEngine.Screen.width;
                gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
            }
            else if (gui_colocar_rueda_monoplaza_1.HitTest(UnityEngine.Input.mousePosition) && gui_colocar_rueda_monoplaza_1.gameObject.activeInHierarchy)
            {
                ruedas_cambiadas++;
                rueda_monoplaza_1.SetActive(true);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                gui_colocar_rueda_monoplaza_1.gameObject.SetActive(false);
                UnityEngine.Rect inset = gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset;
                inset.x = UnityEngine.Screen.width;
                gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
            }
            else if (gui_colocar_rueda_monoplaza_2.HitTest(UnityEngine.Input.mousePosition) && gui_colocar_rueda_monoplaza_2.gameObject.activeInHierarchy)
            {
                ruedas_cambiadas++;
                rueda_monoplaza_2.SetActive(true);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                gui_colocar_rueda_monoplaza_2.gameObject.SetActive(false);
                UnityEngine.Rect inset = gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset;
                inset.x = UnityEngine.Screen.width;
                gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
            }
            else if (gui_colocar_rueda_monoplaza_3.HitTest(UnityEngine.Input.mousePosition) && gui_colocar_rueda_monoplaza_3.gameObject.activeInHierarchy)
            {
                ruedas_cambiadas++;
                rueda_monoplaza_3.SetActive(true);
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                gui_colocar_rueda_monoplaza_3.gameObject.SetActive(false);
                UnityEngine.Rect inset = gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset;
                inset.x = UnityEngine.Screen.width;
                gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
            }
            else if (gui_desmontar_carroceria.HitTest(UnityEngine.Input.mousePosition) && gui_desmontar_carroceria.gameObject.activeInHierarchy)
            {
                // Dismantling only swaps the buttons; nothing counts toward completion until
                // repair is clicked.
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                ActivarBotonRepararCarroceria();
            }
            else if (gui_reparar_carroceria.HitTest(UnityEngine.Input.mousePosition) && gui_reparar_carroceria.gameObject.activeInHierarchy)
            {
                // Repair can come before or after the wheels, because the completion check below
                // accepts either order.
                carroceria_cambiada = true;
                sound_atornillador.PlayOneShot(sound_atornillador.clip);
                gui_reparar_carroceria.gameObject.SetActive(false);
                UnityEngine.Rect inset = gui_reparar_carroceria.guiTexture.pixelInset;
                inset.x = UnityEngine.Screen.width;
                gui_reparar_carroceria.guiTexture.pixelInset = inset;
            }
        // Checked every frame, even without a click. For example, if wheels are placed 0, 1, 2, 3
        // and then repair is clicked, the count is 4 and the flag is true on that frame, so the
        // stop ends. Resetting both first lets the next stop start from zero.
        if (ruedas_cambiadas == 4 && carroceria_cambiada)
        {
            ruedas_cambiadas = 0;
            carroceria_cambiada = false;
            FinalizarPitStop();
        }
    }
    /// <summary>
    /// Hides the dismantle button and parks it off-screen; repair then appears at the spot
    /// SituarGUIRuedas already copied from it.
    /// </summary>
    public virtual void ActivarBotonRepararCarroceria()
    {
        gui_desmontar_carroceria.gameObject.SetActive(false);
        UnityEngine.Rect inset = gui_desmontar_carroceria.guiTexture.pixelInset;
        inset.x = UnityEngine.Screen.width;
        gui_desmontar_carroceria.guiTexture.pixelInset = inset;
        gui_reparar_carroceria.gameObject.SetActive(true);
    }
    /// <summary>
    /// indice_rueda is the wheel just removed and selects which remove button to hide. The tyre type chosen in
    /// the strategy menu is applied to the car at the moment the fourth wheel comes off, before any
    /// wheel is refitted.
    /// </summary>
    public virtual void ActivarBotonesColocarRuedas(int indice_rueda)
    {
        // The caller has already set its own flag, so this is true exactly on the click that
        // removes the last of the four wheels. Clearing the flags lets a later stop start fresh,
        // and the place buttons appear at positions set while they were hidden.
        if (array_rueda_desmontada[0] && array_rueda_desmontada[1] && array_rueda_desmontada[2] && array_rueda_desmontada[3])
        {
            gui_colocar_rueda_monoplaza_0.gameObject.SetActive(true);
            gui_colocar_rueda_monoplaza_1.gameObject.SetActive(true);
            gui_colocar_rueda_monoplaza_2.gameObject.SetActive(true);
            gui_colocar_rueda_monoplaza_3.gameObject.SetActive(true);
            array_rueda_desmontada[0] = false;
            array_rueda_desmontada[1] = false;
            array_rueda_desmontada[2] = false;
            array_rueda_desmontada[3] = false;
            script_neumaticos.SetNeumaticosMontados((int)tipo_neumaticos_seleccionados);
            script_neumaticos.EstablecerTexturaNeumaticos();
        }
        // Only the just-removed wheel's remove button is hidden and parked at x = Screen.width; an
        // index outside 0 to 3 hides none.
        if (indice_rueda == 0)
        {
            gui_quitar_rueda_monoplaza_0.gameObject.SetActive(false);
            UnityEngine.Rect inset = gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset;
            inset.x = UnityEngine.Screen.width;
            gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
        }
        else if (indice_rueda == 1)
        {
            gui_quitar_rueda_monoplaza_1.gameObject.SetActive(false);
            UnityEngine.Rect inset = gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset;
            inset.x = UnityEngine.Screen.width;
            gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
        }
        else if (indice_rueda == 2)
        {
            gui_quitar_rueda_monoplaza_2.gameObject.SetActive(false);
            UnityEngine.Rect inset = gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset;
            inset.x = UnityEngine.Screen.width;
            gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
        }
        else if (indice_rueda == 3)
        {
            gui_quitar_rueda_monoplaza_3.gameObject.SetActive(false);
            UnityEngine.Rect inset = gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset;
            inset.x = UnityEngine.Screen.width;
            gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
        }
    }
    /// <summary>
    /// Ends a stop by releasing the car and resetting state. en_parada is cleared so Update does
    /// not lay out buttons again, and SituarGUIInicio at the end re-sizes and parks every button
    /// for the next stop.
    /// </summary>
    public virtual void FinalizarPitStop()
    {
        // Keeps the trigger off for 20 seconds, so the departing car cannot fire OnTriggerEnter
        // again during that time.
        DesactivarTrigger();
        script_carroceria.RestaurarEstadoCarroceria();
        script_neumaticos.RestaurarEstadoNeumaticos();
        script_gui_carrera.ActualizarHUDTipoNeumaticoMontado((int)tipo_neumaticos_seleccionados);
        script_deposito_gasolina.RestaurarDepositoGasolina();
        // Removing FreezeAll and clearing the pit flag on the car control hands the car back to
        // the player.
        player.rigidbody.constraints = UnityEngine.RigidbodyConstraints.None;
        script_control_coche_player.SetPitStop(false);
        gui_quitar_rueda_monoplaza_0.gameObject.SetActive(false);
        gui_quitar_rueda_monoplaza_1.gameObject.SetActive(false);
        gui_quitar_rueda_monoplaza_2.gameObject.SetActive(false);
        gui_quitar_rueda_monoplaza_3.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_0.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_1.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_2.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_3.gameObject.SetActive(false);
        gui_desmontar_carroceria.gameObject.SetActive(false);
        gui_reparar_carroceria.gameObject.SetActive(false);
        numero_entradas_pitstop++;
        en_parada = false;
        script_menu_estrategia.ActivarBotonEstrategia(true);
        SituarGUIInicio();
    }
    public virtual void DesactivarTrigger()
    {
        ((UnityEngine.Collider)GetComponent(typeof(UnityEngine.Collider))).enabled = false;
        // The collider is re-enabled by a coroutine on this component after the given seconds.
        StartCoroutine_Auto(ActivarTrigger(20.0F));
    }
    public virtual IEnumerator ActivarTrigger(float segundos)
    {
        yield return new UnityEngine.WaitForSeconds(segundos);
        ((UnityEngine.Collider)GetComponent(typeof(UnityEngine.Collider))).enabled = true;
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Only the Player tag starts a stop. The cached player object, not other, is the one
        // stopped and frozen.
        if (other.gameObject.tag == "Player")
        {
            // Hides the strategy button and opens the menu; Update waits for that menu to become
            // inactive before laying out the wheel buttons.
            script_menu_estrategia.ActivarBotonEstrategia(false);
            script_menu_estrategia.SetAbrirMenuEstrategia(true);
            StartCoroutine_Auto(SetActivarGUICambiarRuedas(1.0F));
            // Zeroing velocity and then applying FreezeAll holds the car still for the whole stop.
            // SetPitStop(true) is undone in FinalizarPitStop.
            player.gameObject.rigidbody.velocity = UnityEngine.Vector3.zero;
            script_control_coche_player.SetPitStop(true);
            player.rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
            en_parada = true;
        }
    }
    /// <summary>
    /// Together with the wait in SituarGUIRuedas, this means the buttons appear no sooner than
    /// about two seconds after entry.
    /// </summary>
    public virtual IEnumerator SetActivarGUICambiarRuedas(float segundos)
    {
        yield return new UnityEngine.WaitForSeconds(segundos);
        activar_gui_cambiar_ruedas = true;
    }
    /// <summary>
    /// The remove and dismantle buttons are positioned and shown; then the place and repair buttons
    /// are positioned at the same spots and hidden. Only rectangle positions change here: sizes
    /// come from SituarGUIInicio. The wait of segundos seconds lets the view settle after the menu closes
    /// before wheels are projected.
    /// </summary>
    public virtual IEnumerator SituarGUIRuedas(float segundos)
    {
        yield return new UnityEngine.WaitForSeconds(segundos);
        UnityEngine.Rect inset;
        UnityEngine.Vector3 punto;
        // Camera states 3 and above project through the cabin camera. There only wheels 0 and 1
        // are projected: button 2 goes one width left of button 0, and button 3 goes right of
        // button 1.
        if (script_cambio_camara.GetEstadoCamara() >= 3)
        {
            punto = camara_cabina.WorldToScreenPoint(rueda_monoplaza_0.transform.position);
            inset = gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset;
            // WorldToScreenPoint returns pixels from the bottom-left, the same frame pixelInset
            // uses once the transform has zero position and scale. The projected point therefore
            // becomes the button's lower-left corner.
            inset.x = punto.x;
            inset.y = punto.y;
            gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
            punto = camara_cabina.WorldToScreenPoint(rueda_monoplaza_1.transform.position);
            inset = gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset;
            // Shifted left by its own width so the button's right edge sits on the wheel.
            inset.x = punto.x - inset.width;
            inset.y = punto.y;
            gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
            inset = gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset;
            inset.x = gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset.x - gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset.width;
            inset.y = gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset.y;
            gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
            inset = gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset;
            inset.x = gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset.x + gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset.width;
            inset.y = gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset.y;
            gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
            inset = gui_desmontar_carroceria.guiTexture.pixelInset;
            // Centred on screen, with height taken from width because SituarGUIInicio makes the
            // button square. At 1280×720 the width is 160, so x = 640 − 80 = 560 and y = 360 − 80
            // = 280.
            inset.x = UnityEngine.Screen.width / 2 - inset.width / 2.0F;
            inset.y = UnityEngine.Screen.height / 2 - inset.width / 2.0F;
            gui_desmontar_carroceria.guiTexture.pixelInset = inset;
        }
        else
        {
            // In the exterior view all four wheels are projected. Wheels 0 and 2 put the button's
            // left edge on the wheel, and wheels 1 and 3 put its right edge there.
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_0.transform.position);
            inset = gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset;
            inset.x = punto.x;
            inset.y = punto.y;
            gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_1.transform.position);
            inset = gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset;
            inset.x = punto.x - inset.width;
            inset.y = punto.y;
            gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_2.transform.position);
            inset = gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset;
            inset.x = punto.x;
            inset.y = punto.y;
            gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_3.transform.position);
            inset = gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset;
            inset.x = punto.x - inset.width;
            inset.y = punto.y;
            gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
            // Centred horizontally on the car's origin, with the whole square below it. For a
            // point at (700, 400) and width 160, x = 620 and y = 240.
            punto = camara_exterior.WorldToScreenPoint(player.transform.position);
            inset = gui_desmontar_carroceria.guiTexture.pixelInset;
            inset.x = punto.x - inset.width / 2.0F;
            inset.y = punto.y - inset.width;
            gui_desmontar_carroceria.guiTexture.pixelInset = inset;
        }
        // Remove and dismantle buttons are shown only after every position above has been set.
        gui_quitar_rueda_monoplaza_0.gameObject.SetActive(true);
        gui_quitar_rueda_monoplaza_1.gameObject.SetActive(true);
        gui_quitar_rueda_monoplaza_2.gameObject.SetActive(true);
        gui_quitar_rueda_monoplaza_3.gameObject.SetActive(true);
        gui_desmontar_carroceria.gameObject.SetActive(true);
        // Place buttons follow the same layout rules as the remove buttons, and repair copies the
        // dismantle position, so each appears where its predecessor was.
        if (script_cambio_camara.GetEstadoCamara() >= 3)
        {
            punto = camara_cabina.WorldToScreenPoint(rueda_monoplaza_0.transform.position);
            inset = gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset;
            inset.x = punto.x;
            inset.y = punto.y;
            gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
            punto = camara_cabina.WorldToScreenPoint(rueda_monoplaza_1.transform.position);
            inset = gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset;
            inset.x = punto.x - inset.width;
            inset.y = punto.y;
            gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
            inset = gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset;
            inset.x = gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset.x - gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset.width;
            inset.y = gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset.y;
            gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
            inset = gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset;
            inset.x = gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset.x + gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset.width;
            inset.y = gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset.y;
            gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
            inset = gui_reparar_carroceria.guiTexture.pixelInset;
            inset.x = gui_desmontar_carroceria.guiTexture.pixelInset.x;
            inset.y = gui_desmontar_carroceria.guiTexture.pixelInset.y;
            gui_reparar_carroceria.guiTexture.pixelInset = inset;
        }
        else
        {
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_0.transform.position);
            inset = gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset;
            inset.x = punto.x;
            inset.y = punto.y;
            gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_1.transform.position);
            inset = gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset;
            inset.x = punto.x - inset.width;
            inset.y = punto.y;
            gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_2.transform.position);
            inset = gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset;
            inset.x = punto.x;
            inset.y = punto.y;
            gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
            punto = camara_exterior.WorldToScreenPoint(rueda_monoplaza_3.transform.position);
            inset = gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset;
            inset.x = punto.x - inset.width;
            inset.y = punto.y;
            gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
            inset = gui_reparar_carroceria.guiTexture.pixelInset;
            inset.x = gui_desmontar_carroceria.guiTexture.pixelInset.x;
            inset.y = gui_desmontar_carroceria.guiTexture.pixelInset.y;
            gui_reparar_carroceria.guiTexture.pixelInset = inset;
        }
        // Hidden here; ActivarBotonesColocarRuedas and ActivarBotonRepararCarroceria reveal them
        // later.
        gui_colocar_rueda_monoplaza_0.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_1.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_2.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_3.gameObject.SetActive(false);
        gui_reparar_carroceria.gameObject.SetActive(false);
        yield return null;
    }
    /// <summary>
    /// Gives every button a square pixel size, parks it at x = Screen.width and y = 0, and then
    /// hides it. It is called from Awake and at the end of each stop.
    /// </summary>
    public virtual void SituarGUIInicio()
    {
        UnityEngine.Rect inset;
        // Zero position and scale make pixelInset alone define the button's screen rectangle in
        // pixels.
        gui_quitar_rueda_monoplaza_0.transform.position = UnityEngine.Vector3.zero;
        gui_quitar_rueda_monoplaza_0.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset;
        // Uses integer division of the screen width: at 1920 pixels wide, wheel buttons are 192
        // pixels square.
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_quitar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
        gui_quitar_rueda_monoplaza_1.transform.position = UnityEngine.Vector3.zero;
        gui_quitar_rueda_monoplaza_1.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_quitar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
        gui_quitar_rueda_monoplaza_2.transform.position = UnityEngine.Vector3.zero;
        gui_quitar_rueda_monoplaza_2.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_quitar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
        gui_quitar_rueda_monoplaza_3.transform.position = UnityEngine.Vector3.zero;
        gui_quitar_rueda_monoplaza_3.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_quitar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
        gui_colocar_rueda_monoplaza_0.transform.position = UnityEngine.Vector3.zero;
        gui_colocar_rueda_monoplaza_0.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_colocar_rueda_monoplaza_0.guiTexture.pixelInset = inset;
        gui_colocar_rueda_monoplaza_1.transform.position = UnityEngine.Vector3.zero;
        gui_colocar_rueda_monoplaza_1.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_colocar_rueda_monoplaza_1.guiTexture.pixelInset = inset;
        gui_colocar_rueda_monoplaza_2.transform.position = UnityEngine.Vector3.zero;
        gui_colocar_rueda_monoplaza_2.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_colocar_rueda_monoplaza_2.guiTexture.pixelInset = inset;
        gui_colocar_rueda_monoplaza_3.transform.position = UnityEngine.Vector3.zero;
        gui_colocar_rueda_monoplaza_3.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 10;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_colocar_rueda_monoplaza_3.guiTexture.pixelInset = inset;
        gui_desmontar_carroceria.transform.position = UnityEngine.Vector3.zero;
        gui_desmontar_carroceria.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_desmontar_carroceria.guiTexture.pixelInset;
        // Body buttons are larger, at one eighth of the width: 240 pixels at 1920.
        inset.width = UnityEngine.Screen.width / 8;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_desmontar_carroceria.guiTexture.pixelInset = inset;
        gui_reparar_carroceria.transform.position = UnityEngine.Vector3.zero;
        gui_reparar_carroceria.transform.localScale = UnityEngine.Vector3.zero;
        inset = gui_reparar_carroceria.guiTexture.pixelInset;
        inset.width = UnityEngine.Screen.width / 8;
        inset.height = inset.width;
        inset.x = UnityEngine.Screen.width;
        inset.y = 0;
        gui_reparar_carroceria.guiTexture.pixelInset = inset;
        gui_quitar_rueda_monoplaza_0.gameObject.SetActive(false);
        gui_quitar_rueda_monoplaza_1.gameObject.SetActive(false);
        gui_quitar_rueda_monoplaza_2.gameObject.SetActive(false);
        gui_quitar_rueda_monoplaza_3.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_0.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_1.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_2.gameObject.SetActive(false);
        gui_colocar_rueda_monoplaza_3.gameObject.SetActive(false);
        gui_desmontar_carroceria.gameObject.SetActive(false);
        gui_reparar_carroceria.gameObject.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
