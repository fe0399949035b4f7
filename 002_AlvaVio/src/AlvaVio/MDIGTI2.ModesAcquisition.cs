/*
 * Drives the form's data-capture modes: a threaded time-based capture, step-by-step and
 * keyboard-entry point capture, timer-paced long captures, spectrometer captures, and the handlers
 * that keep the point-count and sampling-period boxes in step. Each mode sets gData.TYPE_ACQUI and
 * prepares the signal list; most drop curve serial 254, while the keyboard-entry modes create or
 * reset it. Each mode then loops on Application.DoEvents, so UI events can set ACQUI_FINI or
 * ACQUI_PP_VALIDE to end or advance the capture. On every update, signals in
 * ClsVariables.Courbes.Signal are read into a local, changed and written back by index. Most
 * captures end by passing the data to gData.TraitementDonnees and redrawing with RafraichiZoom.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;

using System.Resources;
using System.Windows.Forms;

using System.Threading;


namespace AlvaVio
{
    public partial class MDIGTI2 : System.Windows.Forms.Form
    {

        #region "MODE TEMPOREL"
        /// <summary>
        /// Repeats time-based captures. Each pass configures the interface, runs
        /// FncthAcquiModeTemporel on a worker thread while this thread pumps events, then trims
        /// unsaved signals to the captured length and reprocesses them. When invoked from
        /// toolStripRELAXE it keeps making passes until ACQUI_FINI is set; from any other sender it
        /// makes one pass.
        /// </summary>
        private void AcquiModeTemporel(object sender)
        {

            TimeSpan _Tsp = new TimeSpan(); _Tsp = default(TimeSpan);
            DateTime _Debut = System.DateTime.Now;

            // The do-while continues while ACQUI_FINI is false or this flag is true; the
            // single-pass path clears it and sets ACQUI_FINI so the loop ends after one pass.
            bool _RefInitSecteur = false;
            string _Erreur = "";


            // -1 marks the time-based mode; the other modes here use -2 to -5.
            gData.TYPE_ACQUI = -1;
            // Serial 254 is the virtual curve the keyboard-entry modes add through AddVirtuelle,
            // so it is dropped before a measured capture.
            ClsVariables.Courbes.RemoveSerial(254);
            MiseAjourListeSignal(false);
            // The box must hold an integer: int.Parse throws a FormatException on empty or
            // non-numeric text.
            int NbTmpData = int.Parse(ConfigNbPointsTxt.Text);



            ClBD._AFFICHE_SIGNAL_N _TmpSignal = new ClBD._AFFICHE_SIGNAL_N();

            // On OrphyLAB, stimulation is turned on only when a curve matching (1080, 1) is
            // present. Its channel comes from that curve's Numserie, and the dialog fills N1, N2,
            // N3 and NB by reference. Cancelling the dialog returns before anything is started.
            if (Orphys.IsOrphyLAB())
            {
                Orphys.m_Stimulation.enable = false;
                short indStimulation = ClsVariables.Courbes.IsPresent((short)1080, (short)1);
                if (indStimulation >= 0)
                {
                    Orphys.m_Stimulation.enable = true;
                    Orphys.m_Stimulation.voie = ClsVariables.Courbes.Signal[indStimulation].Numserie;
                    FrmStimulation frmStimulation = new FrmStimulation();
                    if (!frmStimulation.ShowD(ref Orphys.m_Stimulation.N1, ref Orphys.m_Stimulation.N2, ref Orphys.m_Stimulation.N3, ref Orphys.m_Stimulation.NB))
                        return;
                }
            }


            // Restarted after the dialog so the time spent in it is not counted in the "Process"
            // figure shown each pass.
            _Debut = System.DateTime.Now;

            // Saved so the status bar text can be put back when superposition is refused.
            string bakmsg = MDIGTI2.Default.toolErreurBarre.Text;

           
            if (Orphys.IsConnected(ref _Erreur, true))
            {
                int nbvoies = ClsVariables.Courbes.Signal.Count;

                // Only the last and first signals' time steps are compared. The list must hold at
                // least one signal, since index nbvoies-1 is read.
                if (chkSUPER.Checked && ClsVariables.Courbes.Signal[nbvoies-1].TimeStep != ClsVariables.Courbes.Signal[0].TimeStep)
                {
                    MessageBox.Show("On ne peux pas superposer des courbes possedant des bases de temps différentes\nDecocher le mode superposition", "Attention");
                    MDIGTI2.Default.toolErreurBarre.Text = bakmsg;
                    return;
                }
                ACQUI_FINI = false;
                
                do
                {
                    // Previous curves are kept as overlays only while the superposition box is
                    // both checked and visible; otherwise earlier overlays are cleared.
                    if (chkSUPER.Checked && chkSUPER.Visible)
                    {
                        gData.Superposition_Ajoute();
                    }
                    else
                    {
                        gData.Superposition_Efface();
                    }

                    

                    // In a do-while, continue jumps to the loop test; with ACQUI_FINI true and
                    // _RefInitSecteur false, the loop ends without starting the capture.
                    if (!Orphys.ConfigAcqui())
                    {
                        ACQUI_FINI = true;
                        _RefInitSecteur = false;
                        continue;
                    }

                    if(Orphys.IsNotOrphyLAB())
                        Orphys.VideBuffer();

                    RafraichiZoom();
                    Orphys.LanceAcquiModeTemporel();



                    // Elapsed time since the method start or the end of the previous pass; for
                    // example, 240 ms is shown as " Process : 240 ms".
                    _Tsp = System.DateTime.Now - _Debut;
                    toolStripDEBUG.Text = " Process : " + _Tsp.TotalMilliseconds + " ms";



                    // The worker runs at lowest priority; this thread stays in the wait loop below
                    // so the form keeps responding.
                    thAcqui = new System.Threading.Thread(FncthAcquiModeTemporel);
                    thAcqui.Priority = ThreadPriority.Lowest;
                    thAcqui.Start();

                    // Points per channel are the raw count divided by the right plus left channel
                    // totals; for example, 3000 values over 3 channels show "1000 Points". Those
                    // totals must not both be zero.
                    while (thAcqui.IsAlive)
                    {

                        System.Windows.Forms.Application.DoEvents();

                        BarretxtNbpts.Text = (_NB_DATA_ACQUI / (Orphys.SYS_NBVoiesR + Orphys.SYS_NBVoiesL)) + " Points";

                        gData.WaitTime(100);
                        // Once ACQUI_FINI is set but the worker has not ended, it gets a
                        // one-second grace period and is then aborted. The interface is
                        // disconnected only if the thread has stopped 200 ms after the abort.
                        if (ACQUI_FINI && thAcqui.IsAlive)
                        {

                            gData.WaitTime(1000);
                            if (thAcqui.IsAlive)
                            {
                                thAcqui.Abort();

                                gData.WaitTime(200);
                                if (!thAcqui.IsAlive)
                                    Orphys.Deconnexion();
                            }
                        }

                    }

                    // Reached once the worker has ended, whether on its own or through the abort
                    // above.
                    gData.RUN_VIDEO = false;

                    Orphys.StopAcqui();

                    BarretxtNbpts.Text = (_NB_DATA_ACQUI / (Orphys.SYS_NBVoiesR + Orphys.SYS_NBVoiesL)) + " Points";
                    // Clamps the raw count so no channel exceeds SYS_NBDATA points. With
                    // SYS_NBDATA 1000, 2 channels and 2010 values, 1005 > 1000, so the count
                    // becomes 2000 and NB_DATA becomes 1000. The status line just above shows the
                    // unclamped figure until it is rewritten after processing.
                    if (_NB_DATA_ACQUI / (Orphys.SYS_NBVoiesR + Orphys.SYS_NBVoiesL) > Orphys.SYS_NBDATA)
                        _NB_DATA_ACQUI = Orphys.SYS_NBDATA * (Orphys.SYS_NBVoiesR + Orphys.SYS_NBVoiesL);

                    int NB_DATA = _NB_DATA_ACQUI / (Orphys.SYS_NBVoiesR + Orphys.SYS_NBVoiesL);
                    // Signals with _SaveEnable set keep their data. Every other signal has its
                    // counts set to NB_DATA and its m_InitTab and m_ActuTab cut to at most NB_DATA
                    // entries; shorter lists are left as they are.
                    for (int j = 0; j < ClsVariables.Courbes.Signal.Count; j++)
                    {
                        if (!ClsVariables.Courbes.Signal[j]._SaveEnable)
                        {
                            _TmpSignal = ClsVariables.Courbes.Signal[j];

                            _TmpSignal.NbData = NB_DATA;
                            _TmpSignal.NbMaxData = NB_DATA;

                            if (_TmpSignal.m_InitTab.Count > NB_DATA)
                                _TmpSignal.m_InitTab.RemoveRange(NB_DATA, _TmpSignal.m_InitTab.Count - NB_DATA);

                            if (_TmpSignal.m_ActuTab.Count > NB_DATA)
                                _TmpSignal.m_ActuTab.RemoveRange(NB_DATA, _TmpSignal.m_ActuTab.Count - NB_DATA);

                            ClsVariables.Courbes.Signal[j] = _TmpSignal;

                        }
                    }

                    
                    gData.TraitementDonnees(NB_DATA);

                    //interface
                    RafraichiZoom();
                    System.Windows.Forms.Application.DoEvents();

                    // Buffer flushes surround the second stop except on ECAPTOO, and that stop is
                    // skipped on MORPHY.
                    if (Orphys.IsNotECAPTOO())
                        Orphys.VideBuffer();


                    if(Orphys.IsNotMORPHY())
                        Orphys.StopAcqui();

                    if (Orphys.IsNotECAPTOO())
                        Orphys.VideBuffer();

                    // A waveform change requested during the pass is sent to an OrphyLAB here;
                    // clearing the flag makes it go out only once.
                    if (Orphys.GBFsys.ChangeForme && Orphys.IsOrphyLAB())
                    {
                        Orphys.GenereSignal();
                        Orphys.GBFsys.ChangeForme = false;

                    }

                    BarretxtNbpts.Text = NB_DATA + " Points";

                    // From toolStripRELAXE another pass follows unless ACQUI_FINI was set while
                    // this one ran; from any other sender ACQUI_FINI is forced so the loop ends.
                    if (sender == toolStripRELAXE)
                    {
                        _RefInitSecteur = true;
                        if (ACQUI_FINI)
                            _RefInitSecteur = false;
                    }
                    else
                    {
                        _RefInitSecteur = false;
                        ACQUI_FINI = true;
                    }

                    // Resets the timing start so the next pass measures only its own setup.
                    _Debut = System.DateTime.Now;

                } while (!ACQUI_FINI | _RefInitSecteur);

            }
            else
            {
                // Only a message is shown; TYPE_ACQUI and the signal list have already been
                // changed above.
                System.Windows.Forms.MessageBox.Show("Interface non connectée", "Erreur interface", MessageBoxButtons.OK);

            }

        }

        #endregion

        #region "MODE PAS-A-PAS"
        /// <summary>
        /// Step-by-step capture: each pass reads every channel as a multimeter value into the last
        /// point of its m_InitTab, which acts as a live point. In manual mode (radioButton1) a
        /// validation freezes that point and opens a new one; in auto mode (radioButton2) this
        /// happens when any channel moves far enough from its last recorded value. The live point
        /// is removed once ACQUI_FINI ends the loop.
        /// </summary>
        private void AcquiModePasPas()
        {

            float _multimetre = 0.0f;
            // Count of points including the live one; it starts at 1 for the single (0, 0) point
            // set below.
            short _pas = 1;
            string _Erreur = "";

            gData.TYPE_ACQUI = -3;


            ClsVariables.Courbes.RemoveSerial(254);
            MiseAjourListeSignal(true);




            //LOCALE
            Orphys.LanceAcquiModeSingle();
            if (Orphys.IsConnected(ref _Erreur, true))
            {

                ClBD._AFFICHE_SIGNAL_N _TmpSignal;
                // Last recorded value per channel, used as the reference for the auto-mode
                // threshold; it is sized once for the channel count at the start.
                float[] _vals = new float[ClsVariables.Courbes.Signal.Count];

                ACQUI_FINI = false;

                gData.DETECT_PRETRIG_ON = 0;

                // Stops any running capture and empties the buffer before switching the protocol
                // to binary, with 10 ms pauses around the flush.
                gData.WaitTime(10);
                Orphys.ProtStopAcqui();
                Orphys.VideBuffer();
                gData.WaitTime(10);

                Orphys.ProtModeBinaire(true);



                // Every signal is reset to one point (0, 0) that will hold the live reading, and
                // its reference value is seeded from its current MultimetreActu.
                for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                {
                    _TmpSignal = ClsVariables.Courbes.Signal[a];
                    _vals[a] = _TmpSignal.MultimetreActu;

                    _TmpSignal.m_TmpTab.Clear();
                    _TmpSignal.m_InitTab.Clear();
                    _TmpSignal.m_InitTab.Add(new PointF(0, 0));
                    _TmpSignal.NbData = 0;
                    _TmpSignal.NbMaxData = 0;

                    ClsVariables.Courbes.Signal[a] = _TmpSignal;
                }
                // Processes and draws the reset curves with a count of one.
                gData.TraitementDonnees(_pas);
                RafraichiZoom();


                gData.WaitTime(10);
                Orphys.InitInterface();

                do
                {
                    ToolStripRun.Enabled = true;

                    System.Windows.Forms.Application.DoEvents();

                    // Multimeter mode is set once per pass, before the channel reads.
                    Orphys.ModeMultimetre1();

                    // A byte counter: the channel count must stay under 256, or the counter wraps
                    // and the loop never ends.
                    for (byte b = 0; b < ClsVariables.Courbes.Signal.Count; b++)
                    {
                        _multimetre = Orphys.AcquiSelectionVoie(ClsVariables.Courbes.Signal[b], false);

                        _TmpSignal = ClsVariables.Courbes.Signal[b];
                        
                        _TmpSignal.TimeStep = 1.0;
                        _TmpSignal.MultimetreActu = _multimetre;
                        _TmpSignal.NbData = _pas;
                        // NbMaxData is one more than NbData; for example, _pas 3 gives NbData 3
                        // and NbMaxData 4.
                        _TmpSignal.NbMaxData = _pas + 1;

                        // Only the Y of the last point changes; its X stays as the index assigned
                        // when the point was added.
                        _TmpSignal.m_InitTab[_TmpSignal.m_InitTab.Count - 1] = new PointF(_TmpSignal.m_InitTab[_TmpSignal.m_InitTab.Count - 1].X, _multimetre);
                        ClsVariables.Courbes.Signal[b] = _TmpSignal;
                    }


                    // A validation appends (Count, value) to every channel; for example, [(0,
                    // 2.5)] becomes [(0, 2.5), (1, 2.5)], fixing the first point and making the
                    // new one live. Clearing ACQUI_PP_VALIDE gives one point per validation, and
                    // validations count only while radioButton1 is checked.
                    if (ACQUI_PP_VALIDE && radioButton1.Checked)
                    {
                        for (int b = 0; b < ClsVariables.Courbes.Signal.Count; b++)
                        {
                            _TmpSignal = ClsVariables.Courbes.Signal[b];
                            _vals[b] = _TmpSignal.MultimetreActu;
                            _TmpSignal.m_InitTab.Add(new PointF(_TmpSignal.m_InitTab.Count, _TmpSignal.MultimetreActu));
                            ClsVariables.Courbes.Signal[b] = _TmpSignal;
                        }
                        
                        BarretxtNbpts.Text = _pas + " Points";
                        _pas += 1;
                        ACQUI_PP_VALIDE = false;
                    }
                    else if (radioButton2.Checked) //auto
                    {
                        // Auto mode records a point when a channel's live value leaves a band
                        // around its last recorded value. The band's half-width is one tenth of
                        // the CalibrePlus minus CalibreMoins span, divided by sK_TRACK1.Value.
                        for (int b = 0; b < ClsVariables.Courbes.Signal.Count; b++)
                        {
                            float plage = ClsVariables.Courbes.Signal[b].Math.RESOL;
                            plage = ClsVariables.Courbes.Signal[b].Math.CalibrePlus - ClsVariables.Courbes.Signal[b].Math.CalibreMoins;
                            _multimetre = ClsVariables.Courbes.Signal[b].MultimetreActu;
                            plage = plage / 10;
                            
                            // Example: a calibre of −10 to 10 gives a span of 20 and a tenth of 2.
                            // With sK_TRACK1 at 4 the half-width is 0.5, so a last recorded 3.0
                            // and a live 3.6 trigger a point while 3.4 does not. A value exactly
                            // on the edge also triggers.
                            if (_multimetre >= _vals[b] + (plage/sK_TRACK1.Value) || _multimetre <= _vals[b] - (plage/sK_TRACK1.Value))
                            {
                                // One channel leaving its band records a point on all channels and
                                // resets all reference values.
                                for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                                {
                                    _TmpSignal = ClsVariables.Courbes.Signal[a];
                                    _vals[a] = _TmpSignal.MultimetreActu;
                                    _TmpSignal.m_InitTab.Add(new PointF(_TmpSignal.m_InitTab.Count, _TmpSignal.MultimetreActu));
                                   
                                    ClsVariables.Courbes.Signal[a] = _TmpSignal;
                                }
                                BarretxtNbpts.Text = _pas + " Points";
                                _pas += 1;
                                // Leaves the channel scan so at most one point is added per pass.
                                break;
                            }
                        }
                    }

                    // Reprocesses with the current count on every pass so the live point is
                    // redrawn.
                    gData.TraitementDonnees(_pas);
                    RafraichiZoom();

                } while (!ACQUI_FINI);


                // Drops the live point. For example, after two validations each list holds 3
                // points and _pas is 3; removing the last leaves 2 points and _pas 2, while NbData
                // drops by one and NbMaxData follows it.
                _pas -= 1;
                for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                {
                    ClBD._AFFICHE_SIGNAL_N _TmpSignal2 = new ClBD._AFFICHE_SIGNAL_N();
                    
                    _TmpSignal2 = ClsVariables.Courbes.Signal[a];
                    _TmpSignal2.m_InitTab.RemoveAt(_TmpSignal2.m_InitTab.Count - 1);
                    _TmpSignal2.NbData -= 1;
                    _TmpSignal2.NbMaxData = _TmpSignal2.NbData;
                    ClsVariables.Courbes.Signal[a] = _TmpSignal2;
                }
                gData.TraitementDonnees(_pas);
                RafraichiZoom();
            }
        }

        #endregion



        #region "MODE MANUEL"
        /// <summary>
        /// Keyboard-entry capture: shows FrmSaisieManuelle without blocking and makes sure virtual
        /// curve 254 exists. It then runs the step-by-step loop, where the last signal's live point
        /// takes ACQUI_PP_VALUE instead of a reading and each validation appends a new point. The
        /// loop runs only when the interface is connected.
        /// </summary>
        private void AcquiModeManuel()
        {
            Form _frmSaisieManuelle = new FrmSaisieManuelle(); 

            _frmSaisieManuelle.TopMost = true;
            _frmSaisieManuelle.Show();
            
            // Stays true if the interface is not connected, since it is cleared only inside the
            // connected branch.
            ACQUI_FINI = true;

            gData.TYPE_ACQUI = -2;

            


            float _multimetre=0.0f;
            short _pas=1;


            string _Erreur = "";

            // A negative index means curve 254 is absent, so it is created from the keyboard-entry
            // boxes; otherwise its counts are zeroed.
            int ind = ClsVariables.Courbes.IsPresent(254);
            ClBD._AFFICHE_SIGNAL_N _TmpSignal = new ClBD._AFFICHE_SIGNAL_N();

            if (ind < 0)
            {
                _TmpSignal.Initialize();

                _TmpSignal.Info.NomSignal = txtSaisieClavierNom.Text;
                _TmpSignal.Info.NomSignalComplet = txtSaisieClavierNom.Text;
                // Colours cycle through TabColor by the current signal count; for example, 9
                // signals and 7 colours pick index 2.
                _TmpSignal.Graph.Couleur = gData.TabColor[ClsVariables.Courbes.Signal.Count % gData.TabColor.Length];
                _TmpSignal.Math.TensionMIN = 0;
                _TmpSignal.Math.TensionMAX = 10;
                float _Val;
                // Bounds are taken only from text that parses as a float; otherwise the values
                // left by Initialize stay.
                if (float.TryParse(txtSaisieClavierMin.Text, out _Val))
                    _TmpSignal.Math.CalibreMoins = _Val;
                if (float.TryParse(txtSaisieClavierMx.Text, out _Val))
                    _TmpSignal.Math.CalibrePlus = _Val;
                _TmpSignal.Info.Unite = txtSaisieClavierUnite.Text;

                _TmpSignal.Virtuel.strUnite = txtSaisieClavierUnite.Text;
                ClsVariables.Courbes.AddVirtuelle(254, 254, _TmpSignal, 0);


                MiseAjourListeSignal(true);
            }
            else
            {
                _TmpSignal = ClsVariables.Courbes.Signal[ind];
                _TmpSignal.NbData = 0;
                _TmpSignal.NbMaxData = 0;
                ClsVariables.Courbes.Signal[ind] = _TmpSignal;

            }

            

            //LOCALE
            Orphys.LanceAcquiModeSingle();
            if (Orphys.IsConnected(ref _Erreur, true))
            {

                ClBD._AFFICHE_SIGNAL_N _TmpSignal2;
                float[] _vals = new float[ClsVariables.Courbes.Signal.Count];

                ACQUI_FINI = false;
                // Same stop, flush and binary-protocol sequence as the step-by-step mode.
                gData.WaitTime(10);
                Orphys.ProtStopAcqui();
                Orphys.VideBuffer();
                gData.WaitTime(10);
                Orphys.ProtModeBinaire(true);



                // Every signal in the list is reset to a single live point (0, 0).
                for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                {
                    _TmpSignal2 = ClsVariables.Courbes.Signal[a];
                    _vals[a] = _TmpSignal2.MultimetreActu;

                    _TmpSignal2.m_TmpTab.Clear();
                    _TmpSignal2.m_InitTab.Clear();
                    _TmpSignal2.m_InitTab.Add(new PointF(0, 0));
                    _TmpSignal2.NbData = 0;
                    _TmpSignal2.NbMaxData = 0;

                    ClsVariables.Courbes.Signal[a] = _TmpSignal2;
                }
                gData.TraitementDonnees(_pas);
                RafraichiZoom();


                gData.WaitTime(10);
                Orphys.InitInterface();

                do
                {
                    
                    System.Windows.Forms.Application.DoEvents();

                    Orphys.ModeMultimetre1();

                    for (byte b = 0; b < ClsVariables.Courbes.Signal.Count; b++)
                    {
                        _multimetre = Orphys.AcquiSelectionVoie(ClsVariables.Courbes.Signal[b], false);

                        _TmpSignal2 = ClsVariables.Courbes.Signal[b];

                        _TmpSignal2.TimeStep = 1.0;
                        _TmpSignal2.MultimetreActu = _multimetre;
                        _TmpSignal2.NbData = _pas;
                        _TmpSignal2.NbMaxData = _pas + 1;
                        // Every channel but the last takes its own reading; the last one in the
                        // list takes ACQUI_PP_VALUE.
                        if (b < ClsVariables.Courbes.Signal.Count - 1)
                            _TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1] = new PointF(_TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1].X, _multimetre);
                        else
                            _TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1] = new PointF(_TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1].X, ACQUI_PP_VALUE);

                        ClsVariables.Courbes.Signal[b] = _TmpSignal2;
                    }

                    //PAS-A-PAS
                    if (ACQUI_PP_VALIDE)
                    {


                        for (int b = 0; b < ClsVariables.Courbes.Signal.Count; b++)
                        {
                            _TmpSignal2 = ClsVariables.Courbes.Signal[b];
                            _vals[b] = _TmpSignal2.MultimetreActu;
                            // New points start at Y 0; the next pass overwrites the last point's Y
                            // with the live value, so the 0 lasts only until then.
                            _TmpSignal2.m_InitTab.Add(new PointF(_TmpSignal2.m_InitTab.Count, 0));
                            ClsVariables.Courbes.Signal[b] = _TmpSignal2;
                        }

                        BarretxtNbpts.Text = _pas + " Points";
                        _pas += 1;
                        ACQUI_PP_VALIDE = false;
                    }

                    gData.TraitementDonnees(_pas);
                    RafraichiZoom();

                } while (!ACQUI_FINI);

                // Same teardown as the step-by-step mode: the live point is removed and the counts
                // drop by one.
                _pas -= 1;
                for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                {
                    ClBD._AFFICHE_SIGNAL_N _TmpSignal3 = new ClBD._AFFICHE_SIGNAL_N();

                    _TmpSignal3 = ClsVariables.Courbes.Signal[a];
                    _TmpSignal3.m_InitTab.RemoveAt(_TmpSignal3.m_InitTab.Count - 1);
                    _TmpSignal3.NbData -= 1;
                    _TmpSignal3.NbMaxData = _TmpSignal3.NbData;
                    ClsVariables.Courbes.Signal[a] = _TmpSignal3;
                }
                gData.TraitementDonnees(_pas);
                RafraichiZoom();
            }

            // Reached whether or not the interface was connected.
            ToolStripRun.Enabled = true;

        }






        #endregion

        #region "MODE TEMPOREL LONG"

        /// <summary>
        /// Long time-based capture: the point count and period come from the duration and interval
        /// boxes, and sampling is paced through timer2. This method only pumps events until
        /// ACQUI_FINI is set or m_LONG_NB_DATA reaches NB.
        /// </summary>
        private void AcquiModeTemporelLong()
        {

            int NB = 0;

            int.TryParse(MDIGTI2.Default.ConfigNbPointsTxt.Text, out NB);
            NB += 1;

            // CalculTempsEnSeconde takes a "value unit" string built from the text box and the
            // unit combo.
            float PERIODE = gData.CalculTempsEnSeconde(txtLongPointValue.Text + " " + cmbLongPointUnit.Text);
            float DUREE = gData.CalculTempsEnSeconde(txtLongDureeVal.Text + " " + cmbLongDureeUnit.Text);

            // Truncating division plus one counts the sample at time zero. For example, 60 s every
            // 0.5 s gives 121 points, while 10 s every 3 s gives 4 points covering only 9 s, which
            // the status line reports as the reduced duration.
            NB = (int)(DUREE / PERIODE);
            NB += 1;

            // At least one second and two points are required; otherwise the method returns
            // without any message.
            if (DUREE >= 1 && NB > 1)
            {


                string _Erreur = "";

                EnableControlesAcqui(false);

                ACQUI_PP_RUN = false;

                //NE PAS SUPPRIMER !!
                Orphys.SYS_NBDATA = NB;

                gData.TYPE_ACQUI = -4;

                ClsVariables.Courbes.RemoveSerial(254);
                MiseAjourListeSignal(true);



                //LOCALE
                Orphys.LanceAcquiModeSingle();

                if (Orphys.IsConnected(ref _Erreur, true))
                {

                    gData.DETECT_PRETRIG_ON = 0;
                    Orphys.ProtStopAcqui();
                    Orphys.VideBuffer();
                    Orphys.ProtModeBinaire(true);

                    ClBD._AFFICHE_SIGNAL_N _TmpSignal;
                    // Each signal is emptied and given the period as its time step and the full
                    // point count as NbMaxData.
                    for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                    {
                        _TmpSignal = ClsVariables.Courbes.Signal[a];
                        _TmpSignal.m_TmpTab.Clear();
                        _TmpSignal.m_InitTab.Clear();
                        _TmpSignal.NbData = 0;

                        _TmpSignal.TimeStep = PERIODE;
                        _TmpSignal.NbMaxData = (int)Orphys.SYS_NBDATA;
                        ClsVariables.Courbes.Signal[a] = _TmpSignal;
                    }



                    gData.TraitementDonnees(-1);
                    RafraichiZoom();


                    Orphys.InitInterface();

                    // Period in milliseconds, so 0.5 s gives 500; the timer itself ticks every 100
                    // ms.
                    m_LONG_TECH = (int)(PERIODE * 1000);
                    timer2.Interval = 100;
                    BarretxtNbpts.Text = 0 + " Points";


                    // Reports the period and (NB − 1) × PERIODE, the span from the first to the
                    // last point.
                    MDIGTI2.Default.toolErreurBarre.Text = "Tech ramené à : " + gData.MiseEnFormeTemps(PERIODE, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps((Orphys.SYS_NBDATA - 1) * PERIODE, false);
                    // Writes the computed count back into the configuration box.
                    MDIGTI2.Default.ConfigNbPointsTxt.Text = NB.ToString();
                    RafraichiZoom();

                    timer2.Enabled = true;

                    ACQUI_FINI = false;

                    m_LONG_NB_DATA = 0;

                    // The loop does no work itself; it ends only when m_LONG_NB_DATA advances to
                    // NB or ACQUI_FINI is set during event handling.
                    do
                    {
                        System.Windows.Forms.Application.DoEvents();
                    } while (!(ACQUI_FINI || m_LONG_NB_DATA >= NB));

                    // Stops the timer once the count is reached or the capture is ended.
                    gData.RUN_VIDEO = false;
                    timer2.Enabled = false;

                }

            }


        }

        #endregion

        #region "MODE SPECTRE"
        /// <summary>
        /// Spectrum capture: reads the raw spectrum into the first signal's m_InitTab and
        /// reprocesses it. From toolStripRELAXE it repeats until ACQUI_FINI is set; otherwise, or
        /// when no spectrum is returned, it ends after one pass. At least one signal must exist,
        /// since Signal[0] is read.
        /// </summary>
        private void AcquiModeSpectre(object sender)
        {

            bool _RefInitSecteur=false;
            string _Erreur = "";


            gData.TYPE_ACQUI = -5;
            ClsVariables.Courbes.RemoveSerial(254);
            MiseAjourListeSignal(false);

            ClBD._AFFICHE_SIGNAL_N _TmpSignal = new ClBD._AFFICHE_SIGNAL_N(); 



            if (Orphys.IsConnected(ref _Erreur, true))
            {

                

                ACQUI_FINI = false;

                do
                {
                    int NB_DATA;
                    _TmpSignal = ClsVariables.Courbes.Signal[0];
                    _TmpSignal.QuantumTemp = 1;
                    _TmpSignal.TimeStep = 1;

                    // The out argument replaces the signal's list; a false return ends the loop.
                    if (ClsVariables.m_Spectro.GetSpectreBrut(out _TmpSignal.m_InitTab))
                    {



                        RafraichiZoom();

                        // The point count is whatever the spectrometer returned; for example, a
                        // 2048-entry list shows "2048 Points".
                        NB_DATA = _TmpSignal.m_InitTab.Count;


                        _TmpSignal.NbData = NB_DATA;
                        _TmpSignal.NbMaxData = NB_DATA;

                        gData.TraitementDonnees(NB_DATA);

                        // Written back before the second processing so the stored signal carries
                        // the new spectrum.
                        ClsVariables.Courbes.Signal[0] = _TmpSignal;

                        
                        gData.TraitementDonnees(NB_DATA);

                        //interface
                        RafraichiZoom();
                        System.Windows.Forms.Application.DoEvents();

                        if (Orphys.IsNotECAPTOO())
                            Orphys.VideBuffer();

                        Orphys.StopAcqui();

                        if (Orphys.IsNotECAPTOO())
                            Orphys.VideBuffer();

                        BarretxtNbpts.Text = NB_DATA + " Points";


                        // Same repeat rule as the time-based mode.
                        if (sender == toolStripRELAXE)
                        {
                            _RefInitSecteur = true;
                            if (ACQUI_FINI)
                                _RefInitSecteur = false;
                        }
                        else
                        {
                            _RefInitSecteur = false;
                            ACQUI_FINI = true;
                        }


                        

                    }
                    else
                    {

                        ACQUI_FINI = true;
                        _RefInitSecteur = false;
                    }

                } while (!ACQUI_FINI | _RefInitSecteur);


                
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Interface non connectée", "Erreur interface", MessageBoxButtons.OK);
            }
        }

        #endregion


        /// <summary>
        /// Recomputes the sampling period text from the point count and unit. s is passed by
        /// reference so CalculFrequence can adjust the count, which is written back, and both texts
        /// are kept in gData. This path passes 1 as the last argument, where the key and leave
        /// handlers pass 0.
        /// </summary>
        private void ConfigUnitCmb_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            string s = ConfigNbPointsTxt.Text;
            ConfigTEchTxt.Text = gData.CalculFrequence(ref s, ConfigUnitCmb.Text, 1);
            ConfigNbPointsTxt.Text = s;
            gData.m_TextConfigUnitCmb = ConfigUnitCmb.Text;
            gData.m_TextConfigNbPoints = ConfigNbPointsTxt.Text;

        }

        /// <summary>
        /// Enter commits the count the same way Leave does; backspace and numeric characters pass
        /// through, and any other key is replaced by character 0 so it is not entered.
        /// char.IsNumber also accepts non-ASCII numeric characters such as superscript digits.
        /// </summary>
        private void ConfigNbPointsTxt_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (e.KeyChar == ((char)13))
            {
                string s = ConfigNbPointsTxt.Text;
                ConfigTEchTxt.Text = gData.CalculFrequence(ref s, ConfigUnitCmb.Text, 0);
                ConfigNbPointsTxt.Text = s;
                gData.m_TextConfigUnitCmb = ConfigUnitCmb.Text;
                gData.m_TextConfigNbPoints = ConfigNbPointsTxt.Text;
            }
            else if ((e.KeyChar == ((char)8)) | (char.IsNumber(e.KeyChar) == true))
            {
                e.KeyChar = e.KeyChar;
            }
            else
            {
                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// A synchronisation change recomputes the threshold and then re-lays out the forms.
        /// </summary>
        private void ConfigSynch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CalculSeuil();
            ResizeForms();
        }

        /// <summary>
        /// Commits the point count when the box loses focus, the same way Enter does.
        /// </summary>
        private void ConfigNbPointsTxtLeave(object sender, EventArgs e)
        {
            string s = ConfigNbPointsTxt.Text;
            ConfigTEchTxt.Text = gData.CalculFrequence(ref s, ConfigUnitCmb.Text, 0);
            ConfigNbPointsTxt.Text = s;
            gData.m_TextConfigUnitCmb = ConfigUnitCmb.Text;
            gData.m_TextConfigNbPoints = ConfigNbPointsTxt.Text;
        }

        /// <summary>
        /// On the tablet configuration every text change is committed at once by calling the leave
        /// handler with null arguments.
        /// </summary>
        private void ConfigNbPointsTxt_TextChanged(object sender, System.EventArgs e)
        {

            if (gData._Config_Logiciel.isTablette)
            {
                ConfigNbPointsTxtLeave(null, null);
            }

        }


        #region "MODE SPECTRE TEMPOREL"
        /// <summary>
        /// Same procedure as the long time-based capture, but it reads the second set of period and
        /// duration controls and also sets TYPE_ACQUI to -4.
        /// </summary>
        private void AcquiModeSpectreTemporel()
        {
            int NB = 0;

            int.TryParse(MDIGTI2.Default.ConfigNbPointsTxt.Text, out NB);
            NB += 1;

            float PERIODE = gData.CalculTempsEnSeconde(txtLongPointValue2.Text + " " + cmbLongPointUnit2.Text);
            float DUREE = gData.CalculTempsEnSeconde(txtLongDureeVal2.Text + " " + cmbLongDureeUnit2.Text);

            NB = (int)(DUREE / PERIODE);
            NB += 1;

            // Same limits: at least one second and two points, otherwise nothing happens.
            if (DUREE >= 1 && NB > 1)
            {


                string _Erreur = "";

                EnableControlesAcqui(false);

                ACQUI_PP_RUN = false;

                //NE PAS SUPPRIMER !!
                Orphys.SYS_NBDATA = NB;

                gData.TYPE_ACQUI = -4;

                ClsVariables.Courbes.RemoveSerial(254);
                MiseAjourListeSignal(true);



                //LOCALE
                Orphys.LanceAcquiModeSingle();

                if (Orphys.IsConnected(ref _Erreur, true))
                {

                    gData.DETECT_PRETRIG_ON = 0;
                    Orphys.ProtStopAcqui();
                    Orphys.VideBuffer();
                    Orphys.ProtModeBinaire(true);

                    ClBD._AFFICHE_SIGNAL_N _TmpSignal;
                    for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                    {
                        _TmpSignal = ClsVariables.Courbes.Signal[a];
                        _TmpSignal.m_TmpTab.Clear();
                        _TmpSignal.m_InitTab.Clear();
                        _TmpSignal.NbData = 0;

                        _TmpSignal.TimeStep = PERIODE;
                        _TmpSignal.NbMaxData = (int)Orphys.SYS_NBDATA;
                        ClsVariables.Courbes.Signal[a] = _TmpSignal;
                    }



                    gData.TraitementDonnees(-1);
                    RafraichiZoom();


                    Orphys.InitInterface();

                    m_LONG_TECH = (int)(PERIODE * 1000);
                    timer2.Interval = 100;
                    BarretxtNbpts.Text = 0 + " Points";


                    MDIGTI2.Default.toolErreurBarre.Text = "Tech ramené à : " + gData.MiseEnFormeTemps(PERIODE, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps((Orphys.SYS_NBDATA - 1) * PERIODE, false);
                    MDIGTI2.Default.ConfigNbPointsTxt.Text = NB.ToString();
                    RafraichiZoom();

                    timer2.Enabled = true;

                    ACQUI_FINI = false;

                    m_LONG_NB_DATA = 0;

                    // As in the long mode, only event handling can end this wait.
                    do
                    {
                        System.Windows.Forms.Application.DoEvents();
                    } while (!(ACQUI_FINI || m_LONG_NB_DATA >= NB));

                    gData.RUN_VIDEO = false;
                    timer2.Enabled = false;

                }

            }
        }
        #endregion

        #region "MODE SPECTRE MANUEL"
        /// <summary>
        /// Spectrometer keyboard-entry capture: like the manual mode, but curve 254 is built from
        /// the spectrometer boxes. Channel 0 takes its transmittance or absorbance from the
        /// spectrometer for the value of numSpectroLO1, and no AcquiSelectionVoie read is made.
        /// </summary>
        private void AcquiModeSpectreManuel()
        {
            Form frmtmp = new FrmSaisieManuelle();
            frmtmp.TopMost = true;
            frmtmp.Show();

            ACQUI_FINI = true;

            gData.TYPE_ACQUI = -2;




            float _multimetre = 0.0f;
            short _pas = 1;


            string _Erreur = "";

            int ind = ClsVariables.Courbes.IsPresent(254);
            ClBD._AFFICHE_SIGNAL_N _TmpSignal = new ClBD._AFFICHE_SIGNAL_N();

            if (ind < 0)
            {
                _TmpSignal.Initialize();

                _TmpSignal.Info.NomSignal = txtSpectroNomCapteur.Text;
                _TmpSignal.Info.NomSignalComplet = txtSpectroNomCapteur.Text;
                _TmpSignal.Graph.Couleur = gData.TabColor[ClsVariables.Courbes.Signal.Count % gData.TabColor.Length];
                _TmpSignal.Math.TensionMIN = 0;
                _TmpSignal.Math.TensionMAX = 10;
                float _Val;
                if (float.TryParse(txtSaisieSpectroMin.Text, out _Val))
                    _TmpSignal.Math.CalibreMoins = _Val;
                if (float.TryParse(txtSaisieSpectroMax.Text, out _Val))
                    _TmpSignal.Math.CalibrePlus = _Val;
                _TmpSignal.Info.Unite = txtSaisieSpectroUnite.Text;
                _TmpSignal.Virtuel.strUnite =txtSaisieSpectroUnite.Text;
                ClsVariables.Courbes.AddVirtuelle(254, 254, _TmpSignal, 0);


                MiseAjourListeSignal(true);
            }
            else
            {
                _TmpSignal = ClsVariables.Courbes.Signal[ind];
                _TmpSignal.NbData = 0;
                _TmpSignal.NbMaxData = 0;
                ClsVariables.Courbes.Signal[ind] = _TmpSignal;

            }



            //LOCALE
            Orphys.LanceAcquiModeSingle();
            if (Orphys.IsConnected(ref _Erreur, true))
            {

                ClBD._AFFICHE_SIGNAL_N _TmpSignal2;
                float[] _vals = new float[ClsVariables.Courbes.Signal.Count];

                ACQUI_FINI = false;
                gData.WaitTime(10);
                Orphys.ProtStopAcqui();
                Orphys.VideBuffer();
                gData.WaitTime(10);
                Orphys.ProtModeBinaire(true);



                for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                {
                    _TmpSignal2 = ClsVariables.Courbes.Signal[a];
                    _vals[a] = _TmpSignal2.MultimetreActu;

                    _TmpSignal2.m_TmpTab.Clear();
                    _TmpSignal2.m_InitTab.Clear();
                    _TmpSignal2.m_InitTab.Add(new PointF(0, 0));
                    _TmpSignal2.NbData = 0;
                    _TmpSignal2.NbMaxData = 0;

                    ClsVariables.Courbes.Signal[a] = _TmpSignal2;
                }
                gData.TraitementDonnees(_pas);
                RafraichiZoom();


                gData.WaitTime(10);
                Orphys.InitInterface();

                do
                {

                    System.Windows.Forms.Application.DoEvents();

                    Orphys.ModeMultimetre1();

                    for (byte b = 0; b < ClsVariables.Courbes.Signal.Count; b++)
                    {
                        _TmpSignal2 = ClsVariables.Courbes.Signal[b];

                        if (b == 0)
                        {
                            // Calibre 0 selects transmittance, shown with two decimals and a
                            // percent sign; any other value selects absorbance, shown with two
                            // decimals.
                            if (_TmpSignal2.Info.Calibre == 0)  //TRANSMITANCE
                            {
                                _multimetre = ClsVariables.m_Spectro.GetTransmitance((int)numSpectroLO1.Value);
                                lblSpectroA2.Text = _multimetre.ToString("0.00")+"%";
                            }
                            else
                            {
                                _multimetre = ClsVariables.m_Spectro.GetAbsorbance((int)numSpectroLO1.Value);
                                lblSpectroA2.Text = _multimetre.ToString("0.00");
                            }
                        }

        

                        // _multimetre is updated only when b is 0, so every channel but the last
                        // receives channel 0's value. The last channel's live point receives
                        // ACQUI_PP_VALUE, which with a single signal means channel 0 as well.
                        _TmpSignal2.TimeStep = 1.0;
                        _TmpSignal2.MultimetreActu = _multimetre;
                        _TmpSignal2.NbData = _pas;
                        _TmpSignal2.NbMaxData = _pas + 1;
                        if (b < ClsVariables.Courbes.Signal.Count - 1)
                            _TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1] = new PointF(_TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1].X, _multimetre);
                        else
                            _TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1] = new PointF(_TmpSignal2.m_InitTab[_TmpSignal2.m_InitTab.Count - 1].X, ACQUI_PP_VALUE);

                        ClsVariables.Courbes.Signal[b] = _TmpSignal2;
                    }

                    //PAS-A-PAS
                    if (ACQUI_PP_VALIDE)
                    {


                        for (int b = 0; b < ClsVariables.Courbes.Signal.Count; b++)
                        {
                            _TmpSignal2 = ClsVariables.Courbes.Signal[b];
                            _vals[b] = _TmpSignal2.MultimetreActu;
                            // As in the manual mode, new points start at Y 0 until the next pass
                            // fills in the live value.
                            _TmpSignal2.m_InitTab.Add(new PointF(_TmpSignal2.m_InitTab.Count, 0));
                            ClsVariables.Courbes.Signal[b] = _TmpSignal2;
                        }

                        BarretxtNbpts.Text = _pas + " Points";
                        _pas += 1;
                        ACQUI_PP_VALIDE = false;
                    }

                    gData.TraitementDonnees(_pas);
                    RafraichiZoom();

                } while (!ACQUI_FINI);

                // Same teardown as the manual mode: the live point is removed and the counts drop
                // by one.
                _pas -= 1;
                for (int a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
                {
                    ClBD._AFFICHE_SIGNAL_N _TmpSignal3 = new ClBD._AFFICHE_SIGNAL_N();

                    _TmpSignal3 = ClsVariables.Courbes.Signal[a];
                    _TmpSignal3.m_InitTab.RemoveAt(_TmpSignal3.m_InitTab.Count - 1);
                    _TmpSignal3.NbData -= 1;
                    _TmpSignal3.NbMaxData = _TmpSignal3.NbData;
                    ClsVariables.Courbes.Signal[a] = _TmpSignal3;
                }
                gData.TraitementDonnees(_pas);
                RafraichiZoom();
            }

            // Reached whether or not the interface was connected.
            ToolStripRun.Enabled = true;
        }
        #endregion

    }
}
