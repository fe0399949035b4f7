/*
 * Drives a spectrometer through Orphys.GetSpectroSpectre and turns raw spectra into transmittance
 * or absorbance using three stored references: a dark spectrum (ZERO), a white spectrum stored as
 * dark minus raw (BLANC), and a green spectrum (VERT) from which a wavelength Offset is derived.
 * The references must be taken in that order, because BLANC subtracts from ZERO and the green step
 * divides by BLANC. They live in Variables, which the constructor loads from a binary file and the
 * dark and green steps write back. Every measurement subtracts the sample from ZERO, divides by
 * BLANC or takes the log against it, then shifts all values by Offset indices. Index i stands for
 * wavelength 400 + i, and the band-limiting code assumes 500 entries covering 400 to 899.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace AlvaVio
{
    class ClsSpectro
    {
        /// <summary>
        /// Selects what PrendSpectre does with the acquired spectrum: store it as the dark, white
        /// or green reference, or (ALL) convert it as a sample measurement.
        /// </summary>
        private enum _TYPE { NOIR = 0, BLANC = 1, VERT = 2, ALL = 3 };

        /// <summary>
        /// Calibration state shared by every conversion: the three per-index reference spectra, the
        /// index shift applied to converted spectra, the flags recording which references were
        /// taken, and VersionNoire, which is passed to every acquisition. Serialize and Deserialize
        /// handle the fields in a fixed order, so adding or reordering fields changes the file
        /// format.
        /// </summary>
        [Serializable]
        public struct _spectro
        {
            public bool VersionNoire;
            public float[] ZERO;
            public float[] BLANC;
            public float[] VERT;
            public int Offset;
            public bool okZERO;
            public bool okBLANC;
            public bool okVERT;
        }
        /// <summary>
        /// Single live copy of the calibration; Deserialize replaces it as a whole, while
        /// PrendSpectre updates individual arrays and Offset.
        /// </summary>
        public _spectro Variables; 

        /// <summary>
        /// Passed as the first two arguments of every acquisition call.
        /// </summary>
        private int _TempPose = 40;
        private int _NbPoses = 12;
        /// <summary>
        /// Wavelength bounds used by the Borne option of the float[] outputs: the kept range runs
        /// from FiltreBas up to FiltreHaut - 1.
        /// </summary>
        private int _FiltreBas = 420;
        private int _FiltreHaut = 720;

        #region Filtre élargissement
        /// <summary>
        /// Wavelength where the green peak is expected; the offset is computed as (m_IndiceVert -
        /// 400) - peak index, so with 544 the target index is 144.
        /// </summary>
        public int m_IndiceVert = 544;
        #endregion

        private int[] ConfigVUE = new int[]{
             0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x10, 0x29, 0x0C, 0x20, 0x30, 0x23, 0x08, 0x25, 0x07, 0x20, 0x06, 0x11, 0x10, 0x05,
             0x18, 0x17, 0x0D, 0x15, 0x04, 0x04, 0x0B, 0x07, 0x07, 0x0A, 0x10, 0x03, 0x03, 0x03, 0x0E, 0x0B, 0x08, 0x0D, 0x05, 0x05,
             0x0C, 0x07, 0x07, 0x09, 0x0B, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x02, 0x09, 0x09, 0x07, 0x07, 0x05 };

        /// <summary>
        /// Calibration file under the user's Documents folder. Serialize throws if the AlvaVio
        /// folder does not exist, because FileMode.Create does not create directories.
        /// </summary>
        string FILE_SAVE = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\Spectro.bin";
         
        public ClsSpectro()
        {
            Deserialize(FILE_SAVE);
            // A missing or unreadable file leaves these arrays null. Any array shorter than 500 is
            // replaced by 500 zeros so that later indexing up to 499 does not fail, but this also
            // resets that reference to zero.
            if (Variables.ZERO == null || Variables.ZERO.Length < 500)
                Variables.ZERO = new float[500];

            if (Variables.BLANC == null || Variables.BLANC.Length < 500)
                Variables.BLANC = new float[500];

            if (Variables.VERT == null || Variables.VERT.Length < 500)
                Variables.VERT = new float[500];
        }

        /// <summary>
        /// Writes VersionNoire, the three length-prefixed arrays, Offset and the three flags, in
        /// the same order that Deserialize reads them. FileMode.Create truncates an existing file.
        /// The stream is closed in finally, but a write failure still propagates to
        /// GetSetSpectreNoir or GetSetSpectreVert.
        /// </summary>
        private void Serialize(_spectro src, string fichier)
        {
            FileStream fs3 = new FileStream(fichier, FileMode.Create);
            try
            {
                BinaryWriter writer = new BinaryWriter(fs3);
                writer.Write(src.VersionNoire);
                EcritTableau(writer, src.ZERO);
                EcritTableau(writer, src.BLANC);
                EcritTableau(writer, src.VERT);
                writer.Write(src.Offset);
                writer.Write(src.okZERO);
                writer.Write(src.okBLANC);
                writer.Write(src.okVERT);
                writer.Flush();
            }
            finally
            {
                fs3.Close();
            }
        }

        /// <summary>
        /// Writes the count and then each float. A null array is written as count -1, so LitTableau
        /// can restore null as distinct from an empty array.
        /// </summary>
        private static void EcritTableau(BinaryWriter writer, float[] tableau)
        {
            if (tableau == null)
            {
                writer.Write(-1);
                return;
            }
            writer.Write(tableau.Length);
            for (int i = 0; i < tableau.Length; i++)
                writer.Write(tableau[i]);
        }

        private static float[] LitTableau(BinaryReader reader)
        {
            int n = reader.ReadInt32();
            if (n < 0)
                return null;
            // Each float takes 4 bytes, so a count larger than the remaining bytes / 4 means the
            // file is corrupt; for example, 100 remaining bytes allow at most 25 values. This
            // stops a bad count from causing a huge allocation.
            if (n > (reader.BaseStream.Length - reader.BaseStream.Position) / 4)
                throw new InvalidDataException();
            float[] tableau = new float[n];
            for (int i = 0; i < n; i++)
                tableau[i] = reader.ReadSingle();
            return tableau;
        }

        /// <summary>
        /// Returns false only when the file is absent. A read error is swallowed, but the method
        /// still returns true.
        /// </summary>
        private bool Deserialize(string fichier)
        {
            if (!File.Exists(fichier))
                return false;
            FileStream fs3 = new FileStream(fichier, FileMode.Open);
            try
            {
                BinaryReader reader = new BinaryReader(fs3);
                _spectro lu = new _spectro();
                lu.VersionNoire = reader.ReadBoolean();
                lu.ZERO = LitTableau(reader);
                lu.BLANC = LitTableau(reader);
                lu.VERT = LitTableau(reader);
                lu.Offset = reader.ReadInt32();
                lu.okZERO = reader.ReadBoolean();
                lu.okBLANC = reader.ReadBoolean();
                lu.okVERT = reader.ReadBoolean();
                // Assigned only after every field has been read, so a truncated or corrupt file
                // leaves the previous Variables untouched.
                Variables = lu;
            }
            catch { }
            fs3.Close();
            return true;
        }

        public int TempPose
        {
            get { return _TempPose; }
            set { _TempPose = value; }
        }

        public int NbPoses
        {
            get { return _NbPoses; }
            set { _NbPoses = value; }
        }

        public int FiltreHaut
        {
            get { return _FiltreHaut; }
            set { _FiltreHaut = value; }
        }

        public int FiltreBas
        {
            get { return _FiltreBas; }
            set { _FiltreBas = value; }
        }

        //-------------------------------------------------------------------
        // retour l'index du minimun ou du maximum du tableau des donnée
        //-------------------------------------------------------------------
        private short IndexMaxMin(bool Min, float[] Buffer)
        {
            // Returns the index of the largest value (Min false) or the smallest value, searched
            // only in a middle band. The caller's Buffer is modified in place: NaN and infinite
            // entries, and every index outside 100 to 250, are set to 0. Buffer must hold at least
            // 40 entries for the copy below.
            float val = 0;
            short idx = 0;
            float[] buff = new float[Buffer.Length];
            // Supprime les valeur invalide
            for (idx = 0; idx < Buffer.Length; idx++)
            {
                val = Buffer[idx];
                if (Double.IsInfinity(val))
                    Buffer[idx] = 0;
                else if (Double.IsNaN(val))
                    Buffer[idx] = 0;
                else if (Double.IsNegativeInfinity(val))
                    Buffer[idx] = 0;
                else if (Double.IsPositiveInfinity(val))
                    Buffer[idx] = 0;

                // Zeroing the edges keeps the search away from the ends of the spectrum.
                if (idx < 100)
                    Buffer[idx] = 0;
                if (idx > 250)
                    Buffer[idx] = 0;
            }
            // on travaille sur une copie du buffer
            Array.Copy(Buffer, 40, buff, 0, Buffer.Length - 40);
            // The copy starts at index 40 and the resize keeps 200 entries, so the candidates are
            // indices 40 to 239, and only 100 to 239 can still be nonzero. After sorting, the
            // minimum is at [0] and the maximum at the end.
            Array.Resize<float>(ref buff, 200);
            Array.Sort(buff);
            // retour dans le spectre correspondant
            if (Min)
                val = buff[0];
            else
                val = buff[buff.Length - 1];
            // Maps the chosen value back to the first index in Buffer that holds it, so duplicates
            // resolve to the lowest index. If the band is all zero, the value is 0 and the result
            // is index 0. For example, a maximum of 0.8 held only at index 150 returns 150.
            for (idx = 0; idx < Buffer.Length; idx++)
                if (val == Buffer[idx])
                    break;
            if (idx < Buffer.Length)
                return (idx);
            else
                return 0;
        }

        //-------------------------------------------------------------------
        // Prend le spectre
        //-------------------------------------------------------------------
        private bool PrendSpectre(_TYPE e, int temps, int numPose, out float[] _buffer, bool Trans)
        {
            // The acquisition uses the VersionNoire flag of ClsVariables.m_Spectro rather than
            // this instance's own Variables. What _buffer holds on return depends on e. The method
            // returns false only when the white or green preconditions fail.
            _buffer = new float[1];
            Orphys.GetSpectroSpectre(temps, numPose, out _buffer, ClsVariables.m_Spectro.Variables.VersionNoire);

            // enregistre le spectre en cours
            if (e == _TYPE.NOIR)
            {
                // Stored as a separate copy, so later edits to _buffer do not alter the dark
                // reference.
                Variables.ZERO = new float[_buffer.Length];
                Array.Copy(_buffer, Variables.ZERO, _buffer.Length);
            }
            else if (e == _TYPE.BLANC)
            {

                // White is stored as dark minus raw, and the caller receives the same values; for
                // example, dark 1000 and raw 200 give 800. Indexing assumes ZERO holds at least as
                // many entries as the new spectrum.
                if (Variables.ZERO.Length != 0 && _buffer.Length != 0)
                {
                    Variables.BLANC = new float[_buffer.Length];
                    for (int alpha = 0; alpha < _buffer.Length; alpha++)
                    {
                        _buffer[alpha] = Variables.ZERO[alpha] - _buffer[alpha];
                    }
                    Array.Copy(_buffer, Variables.BLANC, _buffer.Length);
                }
                else
                    return false;
            }
            else if (e == _TYPE.VERT)
            {
                // The green step needs both references, because the peak search runs on green
                // divided by white.
                if (_buffer.Length != 0 && Variables.ZERO != null && Variables.BLANC != null)
                {
                    float[] spectre1 = new float[_buffer.Length];
                    Variables.VERT = new float[_buffer.Length];
                    for (int alpha = 0; alpha < _buffer.Length; alpha++)
                    {
                        Variables.VERT[alpha] = Variables.ZERO[alpha] - _buffer[alpha];
                    }
                    for (int alpha = 0; alpha < _buffer.Length; alpha++)
                    {
                        // This ratio serves only to find the peak. IndexMaxMin zeroes parts of
                        // _buffer, and Offset is then set to 144 minus the peak index for the
                        // default m_IndiceVert.
                        _buffer[alpha] = Variables.VERT[alpha] / Variables.BLANC[alpha];
                    }

                    // Recentre sur 544
                    Variables.Offset = (m_IndiceVert - 400) - IndexMaxMin(false, _buffer);
                    // The dark-subtracted green is copied back and shifted by Offset. A peak at
                    // 150 gives Offset -6: entries move 6 indices toward 0 and the last 6 become
                    // 0. An Offset of 3 moves entries up by 3 and zeroes the first 3. The shifted
                    // result overwrites VERT, and Offset is kept for every later conversion.
                    Array.Copy(Variables.VERT, _buffer, _buffer.Length);
                    if (Variables.Offset < 0)
                        Array.Copy(_buffer, Math.Abs(Variables.Offset), spectre1, 0, _buffer.Length + Variables.Offset);
                    else
                        Array.Copy(_buffer, 0, spectre1, Variables.Offset, _buffer.Length - Variables.Offset);
                    Array.Copy(spectre1, _buffer, spectre1.Length);
                    Array.Copy(spectre1, Variables.VERT, spectre1.Length);
                }
                else
                    return false;
            }
            else
            {
                // When the sample is empty or a reference is null, no conversion happens: the raw
                // spectrum is returned and the method still returns true.
                if (_buffer.Length != 0 && Variables.ZERO != null && Variables.BLANC != null)
                {
                    //  cacul la transmitance ou l'absorbance
                    if (Trans)
                    {
                        for (int alpha = 0; alpha < _buffer.Length; alpha++)
                        {
                            // Example: dark 1000, sample 600 and white 800 give (1000 - 600) / 800
                            // = 0.5.
                            _buffer[alpha] = (float)(Variables.ZERO[alpha] - _buffer[alpha]) / Variables.BLANC[alpha];
                        }
                    }
                    else
                    {
                        // Example: white 800 over (dark 1000 - sample 600) gives log10(2), about
                        // 0.301.
                        for (int alpha = 0; alpha < _buffer.Length; alpha++)
                        {
                            // Decimal log of white / (dark - sample). A zero or negative
                            // denominator yields infinity or NaN in the output.
                            _buffer[alpha] = (float)Math.Log10(Variables.BLANC[alpha] / (Variables.ZERO[alpha] - _buffer[alpha]));
                        }
                    }

                    // Applies the Offset stored by the green step to every measurement; entries
                    // vacated by the shift stay 0.
                    float[] spectre1 = new float[_buffer.Length];
                    // on recentre le spectre en fonction du manque de connaissanse de la reelle position du verre 6.35 ne deplace que ce verre
                    if (Variables.Offset < 0)
                        Array.Copy(_buffer, Math.Abs(Variables.Offset), spectre1, 0, _buffer.Length + Variables.Offset);
                    else
                        Array.Copy(_buffer, 0, spectre1, Variables.Offset, _buffer.Length - Variables.Offset);
                    Array.Copy(spectre1, _buffer, spectre1.Length);
                }
            }
            return true;
        }


        //-------------------------------------------------------------------
        // Get & Set le spectre NOIR
        //-------------------------------------------------------------------
        public bool GetSetSpectreNoir(out float[] spectre)
        {
            // Takes the dark reference, sets okZERO and saves all of Variables, including any
            // white or green already held in memory.
            spectre = new float[1];
            if (PrendSpectre(_TYPE.NOIR, _TempPose, _NbPoses, out spectre, false))
            {
                Variables.okZERO = true;
                Serialize(Variables, FILE_SAVE);
                return true;
            }
            return false;
        }


        //------------------------------------------------------------------- 
        // get & Set le spectre BLANC
        //-------------------------------------------------------------------
        public bool GetSetSpectreBlanc(out float[] spectre)
        {
            // The white reference is kept in memory only: okBLANC is not set here, and it reaches
            // the file only with the next dark or green save. ZERO must already hold the dark
            // spectrum, because the white is subtracted from it.
            spectre = new float[1];
            return PrendSpectre(_TYPE.BLANC, _TempPose, _NbPoses, out spectre, false);
        }


        //------------------------------------------------------------------- 
        // get & Set le spectre VERT
        //-------------------------------------------------------------------
        public bool GetSetSpectreVert(out float[] spectre)
        {
            // Takes the green reference, which recomputes Offset, then sets okVERT and saves. Dark
            // and white must already be present.
            spectre = new float[1];
            if (PrendSpectre(_TYPE.VERT, _TempPose, _NbPoses, out spectre, false))
            {
                Variables.okVERT = true;
                Serialize(Variables, FILE_SAVE);
                return true;
            }
            return false;
        }


        //------------------------------------------------------------------- 
        // get & Set le spectre brut
        //-------------------------------------------------------------------
        public bool GetSpectreBrut(out float[] spectre)
        {
            // Raw acquisition with no reference, conversion or shift; the result is always true.
            spectre = new float[1];
            Orphys.GetSpectroSpectre(_TempPose, _NbPoses, out spectre, ClsVariables.m_Spectro.Variables.VersionNoire);
            return true;
        }

        //------------------------------------------------------------------- 
        // get le spectre brut
        //-------------------------------------------------------------------
        public bool GetSpectreBrut(out List<System.Drawing.PointF> spectre)
        {
            // Same raw data as points (400 + i, value).
            spectre = new List<System.Drawing.PointF>();
            spectre.Clear();
            float[] _sp = new float[1];
            Orphys.GetSpectroSpectre(_TempPose, _NbPoses, out _sp, ClsVariables.m_Spectro.Variables.VersionNoire);
            for (int i = 0; i < _sp.Length; i++)
                spectre.Add(new System.Drawing.PointF((i + 400), _sp[i]));
            return true;
        }



        //------------------------------------------------------------------- 
        // get le spectre utilisateur
        //-------------------------------------------------------------------
        public bool GetSpectre(out float[] spectre, bool Transmitance, bool Borne)
        {
            // Acquires and converts a sample; Transmitance selects the ratio over the decimal-log
            // form.
            float[] _buffer = new float[1];
            spectre = new float[1];

            if (!PrendSpectre(_TYPE.ALL, _TempPose, _NbPoses, out _buffer, Transmitance))
                return false;
            // retire les extrémité du spectre si Borne = vrai
            if (Borne && _buffer.Length > _FiltreHaut - 400)
            {
                // Band example with 500 values, FiltreHaut 720 and FiltreBas 420: the resize keeps
                // 500 - 180 = 320 values (400 to 719), then the first 20 are dropped, leaving 300
                // values for 420 to 719. The guard requires more than FiltreHaut - 400 = 320
                // values.
                Array.Resize<float>(ref _buffer, _buffer.Length - (900 - _FiltreHaut));
                spectre = new float[_buffer.Length - (_FiltreBas - 400)];
                Array.Copy(_buffer, _FiltreBas - 400, spectre, 0, _buffer.Length - (_FiltreBas - 400));
            }
            else
            {
                // tous le spectre
                spectre = new float[_buffer.Length];
                Array.Copy(_buffer, spectre, _buffer.Length);
            }


            return true;
        }

        public bool GetSpectre(out List<System.Drawing.PointF> spectre, bool Transmitance, bool Borne)
        {
            float[] _buffer = new float[1];
            spectre = new List<System.Drawing.PointF>();
            spectre.Clear();

            if (!PrendSpectre(_TYPE.ALL, _TempPose, _NbPoses, out _buffer, Transmitance))
                return false;
            // retire les extrémité du spectre si Borne = vrai
            if (Borne && _buffer.Length > _FiltreHaut - 400)
            {
                // This Borne path ignores FiltreBas and FiltreHaut. It reads fixed indices 20 to
                // 429 (wavelengths 420 to 829), so it needs at least 430 values. It keeps only
                // values strictly between 0.01 and Limit, multiplied by 100. Without Borne, values
                // are returned unscaled.
                float Limit = (Transmitance) ? 0.9f : 10;

                for (int i = 20; i < 430; i++)
                {
                    if (_buffer[i] < Limit && _buffer[i] > 0.01d)
                        spectre.Add(new System.Drawing.PointF((400 + i), _buffer[i] * 100));
                }
            }
            else
            {
                // tous le spectre
                for (int i = 0; i < _buffer.Length; i++)
                    spectre.Add(new System.Drawing.PointF((i + 400), _buffer[i]));
            }
            return true;
        }

        /// <summary>
        /// Converts an already acquired raw spectrum, such as the output of GetSpectreBrut, to
        /// transmittance instead of acquiring a new one. Only Y is used, and list position serves
        /// as the index. An empty input or a missing reference yields an empty list.
        /// </summary>
        public void SpectreEnTransmittance(List<System.Drawing.PointF> _in, out List<System.Drawing.PointF> _out, bool Borne)
        {
            _out = new List<System.Drawing.PointF>();
            float[] _Buffer = new float[_in.Count];
            float[] _buffer = new float[_in.Count];
            if (_in.Count > 0 && Variables.ZERO != null && Variables.BLANC != null)
            {
                for (int alpha = 0; alpha < _Buffer.Length; alpha++)
                {
                    _Buffer[alpha] = (float)(Variables.ZERO[alpha] - _in[alpha].Y) / Variables.BLANC[alpha];
                }

                //  recentre le spectre
                if (Variables.Offset < 0)
                    Array.Copy(_Buffer, Math.Abs(Variables.Offset), _buffer, 0, _Buffer.Length + Variables.Offset);
                else
                    Array.Copy(_Buffer, 0, _buffer, Variables.Offset, _Buffer.Length - Variables.Offset);
                // retire les extrémité du spectre si Borne = vrai
                if (Borne && _buffer.Length > _FiltreHaut - 400)
                {
                    float Limit = 0.9f;
                    for (int i = 20; i < 430; i++)
                    {
                        if (_buffer[i] < Limit && _buffer[i] > 0.01d)
                            _out.Add(new System.Drawing.PointF((400 + i), _buffer[i] * 100));
                    }
                }
                else
                {
                    // tous le spectre
                    for (int i = 0; i < _buffer.Length; i++)
                        _out.Add(new System.Drawing.PointF((400 + i), _buffer[i]));
                }
            }
        }

        /// <summary>
        /// Same conversion and output as the list-input version. _in is copied first, so the
        /// caller's array is not changed.
        /// </summary>
        public void SpectreEnTransmittance(float[] _in, out List<System.Drawing.PointF> _out, bool Borne)
        {
            _out = new List<System.Drawing.PointF>();
            float[] _Buffer = new float[_in.Length];
            float[] _buffer = new float[_in.Length];
            Array.Copy(_in, _Buffer, _in.Length);
            if (_in.Length != 0 && Variables.ZERO != null && Variables.BLANC != null)
            {
                for (int alpha = 0; alpha < _Buffer.Length; alpha++)
                {
                    _Buffer[alpha] = (float)(Variables.ZERO[alpha] - _Buffer[alpha]) / Variables.BLANC[alpha];
                }
                //  recentre le spectre
                if (Variables.Offset < 0)
                    Array.Copy(_Buffer, Math.Abs(Variables.Offset), _buffer, 0, _Buffer.Length + Variables.Offset);
                else
                    Array.Copy(_Buffer, 0, _buffer, Variables.Offset, _Buffer.Length - Variables.Offset);
                // retire les extrémité du spectre si Borne = vrai
                if (Borne && _buffer.Length > _FiltreHaut - 400)
                {
                    float Limit = 0.9f;
                    for (int i = 20; i < 430; i++)
                    {
                        if (_buffer[i] < Limit && _buffer[i] > 0.01d)
                            _out.Add(new System.Drawing.PointF((400 + i), _buffer[i] * 100));
                    }
                }
                else
                {
                    // tous le spectre
                    for (int i = 0; i < _buffer.Length; i++)
                        _out.Add(new System.Drawing.PointF((400 + i), _buffer[i]));
                }
            }
        }

        /// <summary>
        /// When the input is empty or a reference is null, _out stays a one-element array. The
        /// Borne band follows FiltreBas and FiltreHaut, as in GetSpectre.
        /// </summary>
        public void SpectreEnTransmittance(float[] _in, out float[] _out, bool Borne)
        {
            _out = new float[1];
            float[] _Buffer = new float[_in.Length];
            float[] _buffer = new float[_in.Length];
            Array.Copy(_in, _Buffer, _in.Length);
            if (_in.Length != 0 && Variables.ZERO != null && Variables.BLANC != null)
            {
                for (int alpha = 0; alpha < _Buffer.Length; alpha++)
                {
                    _Buffer[alpha] = (float)(Variables.ZERO[alpha] - _Buffer[alpha]) / Variables.BLANC[alpha];
                }
                //  recentre le spectre
                if (Variables.Offset < 0)
                    Array.Copy(_Buffer, Math.Abs(Variables.Offset), _buffer, 0, _Buffer.Length + Variables.Offset);
                else
                    Array.Copy(_Buffer, 0, _buffer, Variables.Offset, _Buffer.Length - Variables.Offset);

                // retire les extrémité du spectre si Borne = vrai
                if (Borne && _buffer.Length > _FiltreHaut - 400)
                {
                    Array.Resize<float>(ref _buffer, _buffer.Length - (900 - _FiltreHaut));
                    _out = new float[_buffer.Length - (_FiltreBas - 400)];
                    Array.Copy(_buffer, _FiltreBas - 400, _out, 0, _buffer.Length - (_FiltreBas - 400));
                }
                else
                {
                    // tous le spectre
                    _out = new float[_buffer.Length];
                    Array.Copy(_buffer, _out, _buffer.Length);
                }
            }
        }

        /// <summary>
        /// Absorbance counterpart of the transmittance list output: Limit is 10, and Borne values
        /// are multiplied by 100.
        /// </summary>
        public void SpectreEnAbsorbance(float[] _in, out List<System.Drawing.PointF> _out, bool Borne)
        {
            _out = new List<System.Drawing.PointF>();
            float[] _Buffer = new float[_in.Length];
            float[] _buffer = new float[_in.Length];
            Array.Copy(_in, _Buffer, _in.Length);
            if (_in.Length != 0 && Variables.ZERO != null && Variables.BLANC != null)
            {
                for (int alpha = 0; alpha < _Buffer.Length; alpha++)
                {
                    _Buffer[alpha] = (float)Math.Log10(Variables.BLANC[alpha] / (Variables.ZERO[alpha] - _Buffer[alpha]));
                }
                //  recentre le spectre
                if (Variables.Offset < 0)
                    Array.Copy(_Buffer, Math.Abs(Variables.Offset), _buffer, 0, _Buffer.Length + Variables.Offset);
                else
                    Array.Copy(_Buffer, 0, _buffer, Variables.Offset, _Buffer.Length - Variables.Offset);
                // retire les extrémité du spectre si Borne = vrai
                if (Borne && _buffer.Length > _FiltreHaut - 400)
                {
                    float Limit = 10f;
                    for (int i = 20; i < 430; i++)
                    {
                        if (_buffer[i] < Limit && _buffer[i] > 0.01d)
                            _out.Add(new System.Drawing.PointF((400 + i), _buffer[i] * 100));
                    }
                }
                else
                {
                    // tous le spectre
                    for (int i = 0; i < _buffer.Length; i++)
                        _out.Add(new System.Drawing.PointF((400 + i), _buffer[i]));
                }
            }
        }

        /// <summary>
        /// Absorbance counterpart of the float[] transmittance output, with the same band cut and
        /// the same one-element result on empty input.
        /// </summary>
        public void SpectreEnAbsorbance(float[] _in, out float[] _out, bool Borne)
        {
            _out = new float[1];
            float[] _Buffer = new float[_in.Length];
            float[] _buffer = new float[_in.Length];
            Array.Copy(_in, _Buffer, _in.Length);
            if (_in.Length != 0 && Variables.ZERO != null && Variables.BLANC != null)
            {
                for (int alpha = 0; alpha < _Buffer.Length; alpha++)
                {
                    _Buffer[alpha] = (float)Math.Log10(Variables.BLANC[alpha] / (Variables.ZERO[alpha] - _Buffer[alpha]));
                }
                //  recentre le spectre
                if (Variables.Offset < 0)
                    Array.Copy(_Buffer, Math.Abs(Variables.Offset), _buffer, 0, _Buffer.Length + Variables.Offset);
                else
                    Array.Copy(_Buffer, 0, _buffer, Variables.Offset, _Buffer.Length - Variables.Offset);
                // retire les extrémité du spectre si Borne = vrai
                if (Borne && _buffer.Length > _FiltreHaut - 400)
                {
                    Array.Resize<float>(ref _buffer, _buffer.Length - (900 - _FiltreHaut));
                    _out = new float[_buffer.Length - (_FiltreBas - 400)];
                    Array.Copy(_buffer, _FiltreBas - 400, _out, 0, _buffer.Length - (_FiltreBas - 400));
                }
                else
                {
                    // tous le spectre
                    _out = new float[_buffer.Length];
                    Array.Copy(_buffer, _out, _buffer.Length);
                }
            }
        }

        /// <summary>
        /// Unlike the float[]-input version, the Borne branch here adds absorbance values without
        /// the ×100 scaling.
        /// </summary>
        public void SpectreEnAbsorbance(List<System.Drawing.PointF> _in, out List<System.Drawing.PointF> _out, bool Borne)
        {
            _out = new List<System.Drawing.PointF>();
            float[] _Buffer = new float[_in.Count];
            float[] _buffer = new float[_in.Count];
            if (_in.Count > 0 && Variables.ZERO != null && Variables.BLANC != null)
            {

                for (int alpha = 0; alpha < _Buffer.Length; alpha++)
                {
                    _Buffer[alpha] = (float)Math.Log10(Variables.BLANC[alpha] / (Variables.ZERO[alpha] - _in[alpha].Y));
                }
                //  recentre le spectre
                if (Variables.Offset < 0)
                    Array.Copy(_Buffer, Math.Abs(Variables.Offset), _buffer, 0, _Buffer.Length + Variables.Offset);
                else
                    Array.Copy(_Buffer, 0, _buffer, Variables.Offset, _Buffer.Length - Variables.Offset);
                // retire les extrémité du spectre si Borne = vrai
                if (Borne && _buffer.Length > _FiltreHaut - 400)
                {
                    float Limit = 10;
                    for (int i = 20; i < 430; i++)
                    {
                        if (_buffer[i] < Limit && _buffer[i] > 0.01d)
                            _out.Add(new System.Drawing.PointF((400 + i), _buffer[i]));
                    }
                }
                else
                {
                    // tous le spectre
                    for (int i = 0; i < _buffer.Length; i++)
                        _out.Add(new System.Drawing.PointF((400 + i), _buffer[i]));
                }
            }
        }

        /// <summary>
        /// alpha is a wavelength from 400 to 899, mapped to index alpha - 400; for example, 544
        /// reads index 144. A failed acquisition or an out-of-range alpha returns 0, which looks
        /// the same as a genuine zero reading.
        /// </summary>
        public float GetAbsorbance(int alpha)
        {
            float res;
            float[] _Buffer = new float[1];
            if (!PrendSpectre(_TYPE.ALL, _TempPose, _NbPoses, out _Buffer, false))
                return 0;
            if (alpha >= 400 && alpha < 900)
                res = _Buffer[alpha - 400];
            else
                return 0;
            return res;
        }

        /// <summary>
        /// Returns the ratio as a percentage; for example, 0.5 at the given wavelength returns 50.
        /// Out-of-range input or failure returns 0.
        /// </summary>
        public float GetTransmitance(int alpha)
        {
            float res;
            float[] _Buffer = new float[1];
            if (!PrendSpectre(_TYPE.ALL, _TempPose, _NbPoses, out _Buffer, true))
                return 0;
            if (alpha >= 400 && alpha < 900)
                res = (float)_Buffer[alpha - 400] * 100;
            else
                return 0;
            return res;
        }

    }
}
