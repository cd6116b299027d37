/*
 * Renders a three-phase measurement panel into a bitmap that a docked picture box shows: a vector
 * diagram of voltages and currents, plus tables of device data, diagnostics, voltage angles and
 * per-phase values. Data arrives through ShowDiagramm, from a struct the caller supplies, or
 * through FillFields, from cMain.State and cMain.StatePage. Both fill the shared Diagramm struct
 * and its test states, recreate the bitmap at the picture box size and call DrawAllImage.
 * DrawAllImage picks a palette from Enabled and one of six layouts from ViewType. It then hands
 * rectangles to the section painters, which either build TABLE_ITEM grids for DrawTable or draw
 * arrows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class ucDiagramm : UserControl
    {

        /// <summary>
        /// Snapshot of one reading, handed to ShowDiagramm. Absent values are marked by NaN in
        /// doubles, an empty string in strings and DateTime.MinValue in dates. Each numeric value
        /// has a matching Format* string, which is passed to double.ToString when the value is
        /// drawn.
        /// </summary>
        public struct DIAGRAMM_VALUES
        {
            /// <summary>
            /// Device text shown in the info table. An empty string is drawn as EMPTY_CELL.
            /// </summary>
            public string TypeDesc;
            public string SerialNumber;
            public string Identifier;
            /// <summary>
            /// ComputerDT is printed at the bottom left of the vector diagram and supplies the
            /// suggested file name in the save dialog. DeviceDT goes into the info table.
            /// </summary>
            public DateTime ComputerDT;
            public DateTime DeviceDT;
            /// <summary>
            /// Voltage limits. ExecuteDeviceTest checks that each of Ua, Ub and Uc lies within
            /// Umin..Umax, and DrawDiagramm prints both limits at the top corners of the diagram.
            /// </summary>
            public double Umin;
            public double Umax;
            public double Ia;
            /// <summary>
            /// Per-phase currents. A current of exactly zero makes the current-value test fail and
            /// suppresses that phase's current arrow and angle arc.
            /// </summary>
            public double Ib;
            public double Ic;
            public double Ua;
            /// <summary>
            /// Per-phase voltages. A zero or NaN voltage suppresses that phase's voltage arrow and
            /// its angle arc.
            /// </summary>
            public double Ub;
            public double Uc;
            public double Sa;
            public double Sb;
            public double Sc;
            public double Pa;
            public double Pb;
            public double Pc;
            public double Qa;
            public double Qb;
            public double Qc;
            /// <summary>
            /// Angles between voltages, in degrees. UUab and UUbc place Ub and Uc on the diagram
            /// relative to Ua, which is always drawn at 0. UUca is only tabulated and tested.
            /// </summary>
            public double UUab;
            public double UUbc;
            public double UUca;
            /// <summary>
            /// Angle between each phase current and its own voltage, in degrees. The current arrow
            /// is drawn at the voltage angle plus this value, and the direction test expects each
            /// value within -90..90.
            /// </summary>
            public double IUa;
            public double IUb;
            public double IUc;
            /// <summary>
            /// Frequency, printed at the bottom right of the diagram.
            /// </summary>
            public double Freq;
            /// <summary>
            /// Number formats for the matching values. ResetStruct sets all of them to
            /// DEFAULT_FORMAT, and FillValuesFromState takes them from cMain.Viewer.
            /// </summary>
            public string FormatUmin;
            public string FormatUmax;
            public string FormatIa;
            public string FormatIb;
            public string FormatIc;
            public string FormatUa;
            public string FormatUb;
            public string FormatUc;
            public string FormatSa;
            public string FormatSb;
            public string FormatSc;
            public string FormatPa;
            public string FormatPb;
            public string FormatPc;
            public string FormatQa;
            public string FormatQb;
            public string FormatQc;
            public string FormatUUab;
            public string FormatUUbc;
            public string FormatUUca;
            public string FormatIUa;
            public string FormatIUb;
            public string FormatIUc;
            public string FormatFreq;
            /// <summary>
            /// Layout index, one of the six DIAGRAMM_VIEW_* constants 0..5. ShowDiagramm and
            /// FillFields reset any other value to 0.
            /// </summary>
            public byte ViewType;
            /// <summary>
            /// Phase colours as ARGB integers for Color.FromArgb. The top byte is alpha, so a value
            /// with zero there draws transparently.
            /// </summary>
            public int ColorPhaseA;
            public int ColorPhaseB;
            public int ColorPhaseC;
            /// <summary>
            /// Pen width in pixels for the voltage and current arrows. DrowVector also uses it as
            /// the radius of the dot at the centre.
            /// </summary>
            public byte VectorLineWidth;
        }
        /// <summary>
        /// One table cell for DrawTable: its text, its alignment (TEXT_LEFT, TEXT_CENTER or
        /// TEXT_RIGHT), its text colour and its fill colour.
        /// </summary>
        private struct TABLE_ITEM
        {
            public string Text;
            public byte TextAlign;
            public Color TextColor;
            public Color BackColor;
        }
        
        /// <summary>
        /// Layout indices. They equal the Tag strings "0".."5" of the view menu items, whose
        /// displayed text is one higher. The four TABLE layouts put all phases into one combined
        /// table. The two AREA layouts give each phase its own table and add headings to every
        /// table.
        /// </summary>
        private const byte DIAGRAMM_VIEW_TABLE_1 = 0; //вид 1
        private const byte DIAGRAMM_VIEW_TABLE_2 = 1; //вид 2
        private const byte DIAGRAMM_VIEW_TABLE_3 = 2; //вид 3
        private const byte DIAGRAMM_VIEW_TABLE_4 = 3; //вид 4
        private const byte DIAGRAMM_VIEW_AREA_1 = 4; //вид xls 1 столбец
        private const byte DIAGRAMM_VIEW_AREA_2 = 5; //вид xls 2 столбец

        /// <summary>
        /// Passed as PhaseIdx to DrawPhaseInfo to request the combined four-column table. It is
        /// kept apart from PHASE_A..PHASE_C, which are 0..2.
        /// </summary>
        private const byte TABLE_VIEW_ALL_PHASE = 255;

        /// <summary>
        /// CONTROL_DEFAULT_COLOR is the base background that FillValuesFromState chooses from
        /// StatePage.NoBackgroung. CONTROL_COLOR, WINDOW_COLOR and the text colours are the working
        /// palette, which DrawAllImage recomputes on every draw from Enabled and the view type.
        /// </summary>
        Color CONTROL_DEFAULT_COLOR = SystemColors.Control;
        Color CONTROL_WINDOW_COLOR = SystemColors.Window;
        Color CONTROL_COLOR = SystemColors.Control;
        Color WINDOW_COLOR = SystemColors.Window;
        Color CONTROL_TEXT_COLOR = SystemColors.ControlText;
        Color WINDOW_TEXT_COLOR = SystemColors.WindowText;

        /// <summary>
        /// Text colours of the diagnostic results. DrawAllImage turns all three into the disabled
        /// grey when the control is disabled.
        /// </summary>
        Color TEST_NONE_COLOR = SystemColors.WindowText;
        Color TEST_ERR_COLOR = Color.Red;
        Color TEST_OK_COLOR = Color.Green;

        /// <summary>
        /// Phase colours as configured. They are kept apart from Diagramm.ColorPhase* because a
        /// disabled draw overwrites those with grey, and the enabled branch of DrawAllImage copies
        /// them back from these fields.
        /// </summary>
        Color PHASE_A_COLOR = Color.Yellow;
        Color PHASE_B_COLOR = Color.Green;
        Color PHASE_C_COLOR = Color.Red;

        /// <summary>
        /// Result values of each diagnostic. TEST_NONE means its inputs were missing; otherwise the
        /// result is TEST_ERR or TEST_OK.
        /// </summary>
        private const byte TEST_NONE = 0;
        private const byte TEST_ERR = 1;
        private const byte TEST_OK = 2;

        /// <summary>
        /// Phase indices for DrawPhaseInfo when each phase gets its own table.
        /// </summary>
        private const byte PHASE_A = 0;
        private const byte PHASE_B = 1;
        private const byte PHASE_C = 2;

        /// <summary>
        /// Alignment codes stored in TABLE_ITEM.TextAlign and interpreted by DrawItemText.
        /// </summary>
        private const byte TEXT_LEFT = 0;
        private const byte TEXT_CENTER = 1;
        private const byte TEXT_RIGHT = 2;

        /// <summary>
        /// Diagnostic results. ExecuteDeviceTest writes them and DrawTestInfo only reads them, so
        /// the test must run after new data arrives and before the next draw.
        /// </summary>
        byte AllTestState = TEST_NONE;
        byte PhaseTestState = TEST_NONE;
        byte PhaseAngleTestState = TEST_NONE;
        byte ULimitTestState = TEST_NONE;
        byte IValueTestState = TEST_NONE;
        byte IVectorTestState = TEST_NONE;

        /// <summary>
        /// DEFAULT_FORMAT is the number format that ResetStruct assigns everywhere. The caption
        /// strings below are defaults. FillFields replaces them with values from cConst;
        /// ShowDiagramm leaves them unchanged.
        /// </summary>
        string DEFAULT_FORMAT = "F4";
        string INFO_CAP       = "Информация";
        string DEVICE_TYPE_CAP = "Тип устройства";
        string DEVICE_IDENTIFIER_CAP = "Идентификатор";
        string DEVICE_SERIAL_CAP = "Заводской номер";
        string DATETIME_CAP = "Дата/время устройства";
        string DEVICE_CONNECTION_STATE_CAP = "Сосотояние подключения";
        string PHASE_A_CAP = "Фаза A";
        string PHASE_B_CAP = "Фаза B";
        string PHASE_C_CAP = "Фаза C";
        string I_CAP = "Ток, А";
        string U_CAP = "Напряжение, В";
        string S_CAP = "Мощность полная, кВА";
        string P_CAP = "Мощность активная, кВт";
        string Q_CAP = "Мощность реактивная, квар";
        string IU_CAP = "Угол (ток и напряжение), градусы";
        string UU_CAP = "Угол между напряжениями";
        string F_CAP  = "Частота, Гц";
        string UU_AB_CAP = "Угол (фазы A и B), градусы";
        string UU_BC_CAP = "Угол (фазы B и C), градусы";
        string UU_CA_CAP = "Угол (фазы C и A), градусы";
        string TEST_CAP = "Диагностика";
        string TEST_OK_CAP = "В НОРМЕ";
        string TEST_ERR_CAP = "ОШИБКА";
        string PHASE_TEST_CAP = "Порядок чередования фаз";
        string PHASE_ANGLE_TEST_CAP = "Углы сдвига фаз";
        string I_VALUE_TEST_CAP = "Ток по фазам";
        string U_LIMIT_TEST_CAP = "Пределы напряжения";
        string I_VECTOR_TEST_CAP = "Направление фазных токов";
        string DIAGRAMM_PARAMETERS_CAP = "Параметры сети";
        string BITMAP_CAP = "Точечный рисунок";
        /// <summary>
        /// Text drawn in place of any missing value, unset date or test without a result.
        /// </summary>
        string EMPTY_CELL = "----------";
        
        /// <summary>
        /// Current data for all drawing and tests. NaN, an empty string and DateTime.MinValue mark
        /// absent values.
        /// </summary>
        DIAGRAMM_VALUES Diagramm;
        /// <summary>
        /// Blank bitmap sized to the picture box. A copy of it becomes pbDiagramm.Image, which is
        /// the surface that DrawAllImage paints on.
        /// </summary>
        Image imgDiagramm;
        
        /// <summary>
        /// Builds the designer controls, then puts Diagramm into its empty state, so a draw before
        /// any data arrives shows only placeholders.
        /// </summary>
        public ucDiagramm()
        {
            InitializeComponent();
            ResetStruct();
        }

        /// <summary>
        /// Shows data that the caller supplies directly instead of reading it from cMain.State. It
        /// copies every field into Diagramm, adopts the phase colours and runs the diagnostics. It
        /// then replaces the picture box image with a blank bitmap of the current size, checks the
        /// matching view menu item and draws. Unlike FillFields it has no try block, so a
        /// zero-sized picture box makes the Bitmap constructor throw to the caller.
        /// </summary>
        public void ShowDiagramm(DIAGRAMM_VALUES DiagrammValues)
        {
            // Clears earlier values first. The field-by-field copy below then overwrites each of
            // them.
            ResetStruct();

            Diagramm.TypeDesc = DiagrammValues.TypeDesc;
            Diagramm.SerialNumber = DiagrammValues.SerialNumber;
            Diagramm.Identifier = DiagrammValues.Identifier;
            Diagramm.ComputerDT = DiagrammValues.ComputerDT;
            Diagramm.DeviceDT = DiagrammValues.DeviceDT;
            Diagramm.Umin = DiagrammValues.Umin;
            Diagramm.Umax = DiagrammValues.Umax;
            Diagramm.Ia = DiagrammValues.Ia;
            Diagramm.Ib = DiagrammValues.Ib;
            Diagramm.Ic = DiagrammValues.Ic;
            Diagramm.Ua = DiagrammValues.Ua;
            Diagramm.Ub = DiagrammValues.Ub;
            Diagramm.Uc = DiagrammValues.Uc;
            Diagramm.Sa = DiagrammValues.Sa;
            Diagramm.Sb = DiagrammValues.Sb;
            Diagramm.Sc = DiagrammValues.Sc;
            Diagramm.Pa = DiagrammValues.Pa;
            Diagramm.Pb = DiagrammValues.Pb;
            Diagramm.Pc = DiagrammValues.Pc;
            Diagramm.Qa = DiagrammValues.Qa;
            Diagramm.Qb = DiagrammValues.Qb;
            Diagramm.Qc = DiagrammValues.Qc;
            Diagramm.UUab = DiagrammValues.UUab;
            Diagramm.UUbc = DiagrammValues.UUbc;
            Diagramm.UUca = DiagrammValues.UUca;
            Diagramm.IUa = DiagrammValues.IUa;
            Diagramm.IUb = DiagrammValues.IUb;
            Diagramm.IUc = DiagrammValues.IUc;
            Diagramm.Freq = DiagrammValues.Freq;

            Diagramm.FormatUmin = DiagrammValues.FormatUmin;
            Diagramm.FormatUmax = DiagrammValues.FormatUmax;
            Diagramm.FormatIa = DiagrammValues.FormatIa;
            Diagramm.FormatIb = DiagrammValues.FormatIb;
            Diagramm.FormatIc = DiagrammValues.FormatIc;
            Diagramm.FormatUa = DiagrammValues.FormatUa;
            Diagramm.FormatUb = DiagrammValues.FormatUb;
            Diagramm.FormatUc = DiagrammValues.FormatUc;
            Diagramm.FormatSa = DiagrammValues.FormatSa;
            Diagramm.FormatSb = DiagrammValues.FormatSb;
            Diagramm.FormatSc = DiagrammValues.FormatSc;
            Diagramm.FormatPa = DiagrammValues.FormatPa;
            Diagramm.FormatPb = DiagrammValues.FormatPb;
            Diagramm.FormatPc = DiagrammValues.FormatPc;
            Diagramm.FormatQa = DiagrammValues.FormatQa;
            Diagramm.FormatQb = DiagrammValues.FormatQb;
            Diagramm.FormatQc = DiagrammValues.FormatQc;
            Diagramm.FormatUUab = DiagrammValues.FormatUUab;
            Diagramm.FormatUUbc = DiagrammValues.FormatUUbc;
            Diagramm.FormatUUca = DiagrammValues.FormatUUca;
            Diagramm.FormatIUa = DiagrammValues.FormatIUa;
            Diagramm.FormatIUb = DiagrammValues.FormatIUb;
            Diagramm.FormatIUc = DiagrammValues.FormatIUc;
            Diagramm.FormatFreq = DiagrammValues.FormatFreq;

            Diagramm.ViewType = DiagrammValues.ViewType;

            Diagramm.ColorPhaseA = DiagrammValues.ColorPhaseA;
            Diagramm.ColorPhaseB = DiagrammValues.ColorPhaseB;
            Diagramm.ColorPhaseC = DiagrammValues.ColorPhaseC;
            Diagramm.VectorLineWidth = DiagrammValues.VectorLineWidth;

            // DrawAllImage copies the PHASE_*_COLOR fields back into Diagramm on every enabled
            // draw, so they must also take the new colours. Otherwise the old ones would return on
            // the next draw.
            PHASE_A_COLOR = Color.FromArgb(DiagrammValues.ColorPhaseA);
            PHASE_B_COLOR = Color.FromArgb(DiagrammValues.ColorPhaseB);
            PHASE_C_COLOR = Color.FromArgb(DiagrammValues.ColorPhaseC);

            // Must come before DrawAllImage, because the diagnostics table shows the stored test
            // states.
            ExecuteDeviceTest();

            // The previous image is disposed before it is replaced, so its GDI+ resources are
            // released. The picture box then receives its own copy of the new blank imgDiagramm.
            imgDiagramm = new Bitmap(pbDiagramm.Width, pbDiagramm.Height);
            if (pbDiagramm.Image != null) pbDiagramm.Image.Dispose();
            pbDiagramm.Image = new Bitmap(imgDiagramm);

            // Marks the first parameter of the first state group as checked. The nested length
            // checks skip this when either array is empty.
            if (cMain.State.Group.Length > 0)
            {
                if (cMain.State.Group[0].Parameter.Length > 0)
                {
                    cMain.State.Group[0].Parameter[0].Checked = true;
                }
            }

            // Ticks the menu item that matches the view type. An unknown value falls back to
            // layout 0, so the layout conditions in DrawAllImage still match one of their cases.
            switch (Diagramm.ViewType)
            {
                case DIAGRAMM_VIEW_TABLE_1:// вид 1
                    {
                        itmViewType0.Checked = true;
                        break;
                    }// вид 1
                case DIAGRAMM_VIEW_TABLE_2:// вид 2
                    {
                        itmViewType1.Checked = true;
                        break;
                    }// вид 2
                case DIAGRAMM_VIEW_TABLE_3:// вид 3
                    {
                        itmViewType2.Checked = true;
                        break;
                    }// вид 3
                case DIAGRAMM_VIEW_TABLE_4:// вид 4
                    {
                        itmViewType3.Checked = true;
                        break;
                    }// вид 4
                case DIAGRAMM_VIEW_AREA_1:// вид xls 1 столбец
                    {
                        itmViewType4.Checked = true;
                        break;
                    }// вид xls 1 столбец
                case DIAGRAMM_VIEW_AREA_2:// вид xls 2 столбец
                    {
                        itmViewType5.Checked = true;
                        break;
                    }// вид xls 2 столбец
                default:
                    {
                        Diagramm.ViewType = 0;
                        itmViewType0.Checked = true;
                        break;
                    }
            }//switch (Diagramm.ViewType)

            // Paints the complete panel into the new bitmap in the chosen layout.
            DrawAllImage();
        }
        /// <summary>
        /// Reloads everything from cMain.State and cMain.StatePage and swaps the default captions
        /// for the cConst texts. It then syncs the view menu and redraws at the picture box's
        /// current size; it runs on every resize. Exceptions from FillValuesFromState reach the
        /// caller. Anything thrown while rebuilding the bitmap or drawing is caught by the empty
        /// catch, and the method returns quietly.
        /// </summary>
        public void FillFields()
        {
            // Runs first, so the view-type switch below sees the FillType that was just loaded
            // from StatePage.
            FillValuesFromState();
            INFO_CAP                 = cConst.NETWORK_DEVICE_INFO_CAP;
            DEVICE_TYPE_CAP          = cConst.DEVICE_TYPE_CAP;
            DEVICE_IDENTIFIER_CAP    = cConst.IDENTIFIER_CAP;
            DEVICE_SERIAL_CAP        = cConst.NETWORK_DEVICE_SERIAL_CAP;
            DATETIME_CAP             = cConst.DEVICE_DT_CAP;
            DEVICE_CONNECTION_STATE_CAP = cConst.DEVICE_CONNECTION_STATE_CAP;            
            PHASE_A_CAP              = cConst.PHASE_A_CAP;            
            PHASE_B_CAP              = cConst.PHASE_B_CAP;            
            PHASE_C_CAP              = cConst.PHASE_C_CAP;            
            I_CAP                    = cConst.I_CAP;
            U_CAP                    = cConst.U_CAP;
            S_CAP                    = cConst.S_CAP;
            P_CAP                    = cConst.P_CAP;
            Q_CAP                    = cConst.Q_CAP;
            IU_CAP                   = cConst.IU_CAP;
            UU_CAP                   = cConst.UU_CAP;
            F_CAP                    = cConst.F_CAP;
            UU_AB_CAP                = cConst.UU_AB_CAP;
            UU_BC_CAP                = cConst.UU_BC_CAP;            
            UU_CA_CAP                = cConst.UU_CA_CAP;            
            TEST_CAP                 = cConst.DIAGRAMM_TEST_CAP;            
            TEST_OK_CAP              = cConst.DIAGRAMM_TEST_OK_CAP;            
            TEST_ERR_CAP             = cConst.DIAGRAMM_TEST_ERR_CAP;   
            PHASE_TEST_CAP           = cConst.DIAGRAMM_PHASE_TEST_CAP;         
            PHASE_ANGLE_TEST_CAP     = cConst.DIAGRAMM_PHASE_ANGLE_TEST_CAP;            
            I_VALUE_TEST_CAP         = cConst.DIAGRAMM_I_VALUE_TEST_CAP;            
            U_LIMIT_TEST_CAP         = cConst.DIAGRAMM_U_LIMIT_TEST_CAP;            
            I_VECTOR_TEST_CAP        = cConst.DIAGRAMM_I_VECTOR_TEST_CAP;            
            DIAGRAMM_PARAMETERS_CAP  = cConst.DIAGRAMM_PARAMETERS_CAP;            
            BITMAP_CAP               = cConst.BITMAP_CAP;
            // The menu texts are also taken from cConst here. The separators and the numbered view
            // items keep their designer text.
            itmSave.Text             = cConst.ITM_SAVE_TO_FILE_CAP;
            itmViewType.Text         = cConst.DIAGRAMM_VIEW_CAP;
            itmProperty.Text         = cConst.PAGE_PROPERTY_CAP;

            switch (Diagramm.ViewType)
            { 
                case DIAGRAMM_VIEW_TABLE_1:// вид 1
                    {
                        itmViewType0.Checked = true;
                        break;
                    }// вид 1
                case DIAGRAMM_VIEW_TABLE_2:// вид 2
                    {
                        itmViewType1.Checked = true;
                        break;
                    }// вид 2
                case DIAGRAMM_VIEW_TABLE_3:// вид 3
                    {
                        itmViewType2.Checked = true;
                        break;
                    }// вид 3
                case DIAGRAMM_VIEW_TABLE_4:// вид 4
                    {
                        itmViewType3.Checked = true;
                        break;
                    }// вид 4
                case DIAGRAMM_VIEW_AREA_1:// вид xls 1 столбец
                    {
                        itmViewType4.Checked = true;
                        break;
                    }// вид xls 1 столбец
                case DIAGRAMM_VIEW_AREA_2:// вид xls 2 столбец
                    {
                        itmViewType5.Checked = true;
                        break;
                    }// вид xls 2 столбец
                default:
                    {
                        Diagramm.ViewType = 0;
                        itmViewType0.Checked = true;
                        break;
                    }
            }//switch (Diagramm.ViewType)
            // A zero width or height makes the Bitmap constructor throw, for example while the
            // control is minimised. The empty catch turns that, and any drawing failure, into a
            // silent return.
            try
            {
                imgDiagramm = new Bitmap(pbDiagramm.Width, pbDiagramm.Height);
                if (pbDiagramm.Image != null) pbDiagramm.Image.Dispose();
                pbDiagramm.Image = new Bitmap(imgDiagramm);

                if (cMain.State.Group.Length > 0)
                {
                    if (cMain.State.Group[0].Parameter.Length > 0)
                    {
                        cMain.State.Group[0].Parameter[0].Checked = true;
                    }
                }

                DrawAllImage();
            }
            catch { }
        }

        /// <summary>
        /// Puts Diagramm into its empty state: blank strings, DateTime.MinValue dates, NaN numbers,
        /// DEFAULT_FORMAT for every format, layout 0 and line width 1. Every drawing and test
        /// method treats these markers as "no data" and either shows EMPTY_CELL or skips the item.
        /// </summary>
        private void ResetStruct()
        {
            Diagramm.TypeDesc = "";
            Diagramm.SerialNumber = "";
            Diagramm.Identifier = "";
            Diagramm.ComputerDT = DateTime.MinValue;
            Diagramm.DeviceDT   = DateTime.MinValue;
            Diagramm.Umin       = double.NaN;
            Diagramm.Umax       = double.NaN;
            Diagramm.Ia         = double.NaN;
            Diagramm.Ib         = double.NaN;
            Diagramm.Ic         = double.NaN;
            Diagramm.Ua         = double.NaN;
            Diagramm.Ub         = double.NaN;
            Diagramm.Uc         = double.NaN;
            Diagramm.Sa         = double.NaN;
            Diagramm.Sb         = double.NaN;
            Diagramm.Sc         = double.NaN;
            Diagramm.Pa         = double.NaN;
            Diagramm.Pb         = double.NaN;
            Diagramm.Pc         = double.NaN;
            Diagramm.Qa         = double.NaN;
            Diagramm.Qb         = double.NaN;
            Diagramm.Qc         = double.NaN;
            Diagramm.UUab       = double.NaN;
            Diagramm.UUbc       = double.NaN;
            Diagramm.UUca       = double.NaN;
            Diagramm.IUa        = double.NaN;
            Diagramm.IUb        = double.NaN;
            Diagramm.IUc        = double.NaN;
            Diagramm.Freq       = double.NaN;

            Diagramm.FormatUmin = DEFAULT_FORMAT;
            Diagramm.FormatUmax = DEFAULT_FORMAT;
            Diagramm.FormatIa   = DEFAULT_FORMAT;
            Diagramm.FormatIb   = DEFAULT_FORMAT;
            Diagramm.FormatIc   = DEFAULT_FORMAT;
            Diagramm.FormatUa   = DEFAULT_FORMAT;
            Diagramm.FormatUb   = DEFAULT_FORMAT;
            Diagramm.FormatUc   = DEFAULT_FORMAT;
            Diagramm.FormatSa   = DEFAULT_FORMAT;
            Diagramm.FormatSb   = DEFAULT_FORMAT;
            Diagramm.FormatSc   = DEFAULT_FORMAT;
            Diagramm.FormatPa   = DEFAULT_FORMAT;
            Diagramm.FormatPb   = DEFAULT_FORMAT;
            Diagramm.FormatPc   = DEFAULT_FORMAT;
            Diagramm.FormatQa   = DEFAULT_FORMAT;
            Diagramm.FormatQb   = DEFAULT_FORMAT;
            Diagramm.FormatQc   = DEFAULT_FORMAT;
            Diagramm.FormatUUab = DEFAULT_FORMAT;
            Diagramm.FormatUUbc = DEFAULT_FORMAT;
            Diagramm.FormatUUca = DEFAULT_FORMAT;
            Diagramm.FormatIUa  = DEFAULT_FORMAT;
            Diagramm.FormatIUb  = DEFAULT_FORMAT;
            Diagramm.FormatIUc  = DEFAULT_FORMAT;
            Diagramm.FormatFreq = DEFAULT_FORMAT;

            Diagramm.ViewType = DIAGRAMM_VIEW_TABLE_1;

            // The colours come from the current PHASE_*_COLOR fields. A reset therefore keeps the
            // colours last applied by ShowDiagramm or FillValuesFromState rather than the yellow,
            // green and red initial values.
            Diagramm.ColorPhaseA = PHASE_A_COLOR.ToArgb();
            Diagramm.ColorPhaseB = PHASE_B_COLOR.ToArgb();
            Diagramm.ColorPhaseC = PHASE_C_COLOR.ToArgb();
            Diagramm.VectorLineWidth = 1;
        }
        /// <summary>
        /// Loads Diagramm from cMain.State. With no groups or no parameters it returns at once and
        /// keeps the previous values.
        /// </summary>
        private void FillValuesFromState()
        {
            if (cMain.State.Group.Length == 0) return;
            if (cMain.State.Group[0].Parameter.Length == 0) return;

            // Reached only when data is present. From here the struct is rebuilt from the first
            // parameter of the first group.
            ResetStruct();

            // Value entries 0..2 hold the device text fields and entry 3 the device date/time
            // string. Entries 4..27 hold the numbers in this order: Umax, Umin, Ia, Ib, Ic, Ua,
            // Ub, Uc, Sa, Sb, Sc, Pa, Pb, Pc, Qa, Qb, Qc, UUab, UUbc, UUca, IUa, IUb, IUc, Freq.
            // The array needs at least 28 entries, or indexing throws.
            Diagramm.TypeDesc     = cMain.State.Group[0].Parameter[0].Value[ 0].Value;
            Diagramm.SerialNumber = cMain.State.Group[0].Parameter[0].Value[ 1].Value;
            Diagramm.Identifier   = cMain.State.Group[0].Parameter[0].Value[ 2].Value;
            // The computer-side time comes from the state itself, not from a value entry. An empty
            // device date string leaves DeviceDT at DateTime.MinValue.
            Diagramm.ComputerDT   = cMain.State.ExecuteDT;
            if (cMain.State.Group[0].Parameter[0].Value[ 3].Value != "")
                Diagramm.DeviceDT = Common.DateTimeParse(cMain.State.Group[0].Parameter[0].Value[ 3].Value);

            // An empty string leaves the field NaN, so it shows as EMPTY_CELL and the tests that
            // depend on it stay TEST_NONE. double.Parse uses the current culture and throws on
            // text it cannot read; nothing in this method catches that.
            if (cMain.State.Group[0].Parameter[0].Value[ 4].Value != "") Diagramm.Umax = double.Parse(cMain.State.Group[0].Parameter[0].Value[ 4].Value);
            if (cMain.State.Group[0].Parameter[0].Value[ 5].Value != "") Diagramm.Umin = double.Parse(cMain.State.Group[0].Parameter[0].Value[ 5].Value);
            if (cMain.State.Group[0].Parameter[0].Value[ 6].Value != "") Diagramm.Ia   = double.Parse(cMain.State.Group[0].Parameter[0].Value[ 6].Value);
            if (cMain.State.Group[0].Parameter[0].Value[ 7].Value != "") Diagramm.Ib   = double.Parse(cMain.State.Group[0].Parameter[0].Value[ 7].Value);
            if (cMain.State.Group[0].Parameter[0].Value[ 8].Value != "") Diagramm.Ic   = double.Parse(cMain.State.Group[0].Parameter[0].Value[ 8].Value);
            if (cMain.State.Group[0].Parameter[0].Value[ 9].Value != "") Diagramm.Ua   = double.Parse(cMain.State.Group[0].Parameter[0].Value[ 9].Value);
            if (cMain.State.Group[0].Parameter[0].Value[10].Value != "") Diagramm.Ub   = double.Parse(cMain.State.Group[0].Parameter[0].Value[10].Value);
            if (cMain.State.Group[0].Parameter[0].Value[11].Value != "") Diagramm.Uc   = double.Parse(cMain.State.Group[0].Parameter[0].Value[11].Value);
            if (cMain.State.Group[0].Parameter[0].Value[12].Value != "") Diagramm.Sa   = double.Parse(cMain.State.Group[0].Parameter[0].Value[12].Value);
            if (cMain.State.Group[0].Parameter[0].Value[13].Value != "") Diagramm.Sb   = double.Parse(cMain.State.Group[0].Parameter[0].Value[13].Value);
            if (cMain.State.Group[0].Parameter[0].Value[14].Value != "") Diagramm.Sc   = double.Parse(cMain.State.Group[0].Parameter[0].Value[14].Value);
            if (cMain.State.Group[0].Parameter[0].Value[15].Value != "") Diagramm.Pa   = double.Parse(cMain.State.Group[0].Parameter[0].Value[15].Value);
            if (cMain.State.Group[0].Parameter[0].Value[16].Value != "") Diagramm.Pb   = double.Parse(cMain.State.Group[0].Parameter[0].Value[16].Value);
            if (cMain.State.Group[0].Parameter[0].Value[17].Value != "") Diagramm.Pc   = double.Parse(cMain.State.Group[0].Parameter[0].Value[17].Value);
            if (cMain.State.Group[0].Parameter[0].Value[18].Value != "") Diagramm.Qa   = double.Parse(cMain.State.Group[0].Parameter[0].Value[18].Value);
            if (cMain.State.Group[0].Parameter[0].Value[19].Value != "") Diagramm.Qb   = double.Parse(cMain.State.Group[0].Parameter[0].Value[19].Value);
            if (cMain.State.Group[0].Parameter[0].Value[20].Value != "") Diagramm.Qc   = double.Parse(cMain.State.Group[0].Parameter[0].Value[20].Value);
            if (cMain.State.Group[0].Parameter[0].Value[21].Value != "") Diagramm.UUab = double.Parse(cMain.State.Group[0].Parameter[0].Value[21].Value);
            if (cMain.State.Group[0].Parameter[0].Value[22].Value != "") Diagramm.UUbc = double.Parse(cMain.State.Group[0].Parameter[0].Value[22].Value);
            if (cMain.State.Group[0].Parameter[0].Value[23].Value != "") Diagramm.UUca = double.Parse(cMain.State.Group[0].Parameter[0].Value[23].Value);
            if (cMain.State.Group[0].Parameter[0].Value[24].Value != "") Diagramm.IUa  = double.Parse(cMain.State.Group[0].Parameter[0].Value[24].Value);
            if (cMain.State.Group[0].Parameter[0].Value[25].Value != "") Diagramm.IUb  = double.Parse(cMain.State.Group[0].Parameter[0].Value[25].Value);
            if (cMain.State.Group[0].Parameter[0].Value[26].Value != "") Diagramm.IUc  = double.Parse(cMain.State.Group[0].Parameter[0].Value[26].Value);
            if (cMain.State.Group[0].Parameter[0].Value[27].Value != "") Diagramm.Freq = double.Parse(cMain.State.Group[0].Parameter[0].Value[27].Value);

            // Each value's number format comes from the cMain.Viewer entry that its ViewerID
            // points to. This runs for empty values too, so every ViewerID from entry 4 to entry
            // 27 must index a valid viewer.
            Diagramm.FormatUmax = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[ 4].ViewerID].Format;
            Diagramm.FormatUmin = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[ 5].ViewerID].Format;
            Diagramm.FormatIa   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[ 6].ViewerID].Format;
            Diagramm.FormatIb   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[ 7].ViewerID].Format;
            Diagramm.FormatIc   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[ 8].ViewerID].Format;
            Diagramm.FormatUa   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[ 9].ViewerID].Format;
            Diagramm.FormatUb   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[10].ViewerID].Format;
            Diagramm.FormatUc   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[11].ViewerID].Format;
            Diagramm.FormatSa   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[12].ViewerID].Format;
            Diagramm.FormatSb   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[13].ViewerID].Format;
            Diagramm.FormatSc   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[14].ViewerID].Format;
            Diagramm.FormatPa   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[15].ViewerID].Format;
            Diagramm.FormatPb   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[16].ViewerID].Format;
            Diagramm.FormatPc   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[17].ViewerID].Format;
            Diagramm.FormatQa   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[18].ViewerID].Format;
            Diagramm.FormatQb   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[19].ViewerID].Format;
            Diagramm.FormatQc   = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[20].ViewerID].Format;
            Diagramm.FormatUUab = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[21].ViewerID].Format;
            Diagramm.FormatUUbc = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[22].ViewerID].Format;
            Diagramm.FormatUUca = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[23].ViewerID].Format;
            Diagramm.FormatIUa  = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[24].ViewerID].Format;
            Diagramm.FormatIUb  = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[25].ViewerID].Format;
            Diagramm.FormatIUc  = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[26].ViewerID].Format;
            Diagramm.FormatFreq = cMain.Viewer[cMain.State.Group[0].Parameter[0].Value[27].ViewerID].Format;

            // The stored page settings decide the layout, the phase colours and the arrow width.
            Diagramm.ViewType = cMain.StatePage.FillType;

            Diagramm.ColorPhaseA = cMain.StatePage.ColorPhaseA;
            Diagramm.ColorPhaseB = cMain.StatePage.ColorPhaseB;
            Diagramm.ColorPhaseC = cMain.StatePage.ColorPhaseC;
            Diagramm.VectorLineWidth = cMain.StatePage.VectorWidth;

            // Mirrored into PHASE_*_COLOR, so that DrawAllImage can restore them on enabled draws
            // after a disabled draw has greyed them.
            PHASE_A_COLOR = Color.FromArgb(cMain.StatePage.ColorPhaseA); 
            PHASE_B_COLOR = Color.FromArgb(cMain.StatePage.ColorPhaseB);
            PHASE_C_COLOR = Color.FromArgb(cMain.StatePage.ColorPhaseC);

            // NoBackgroung makes the window colour the base background, used for the table frames
            // and for the diagram in the table layouts. Otherwise the control colour is used.
            if (cMain.StatePage.NoBackgroung)
            {
                CONTROL_DEFAULT_COLOR = SystemColors.Window;
            }
            else
            {
                CONTROL_DEFAULT_COLOR = SystemColors.Control;
            }

            // Recomputed because the values just changed. FillFields draws afterwards, and the
            // diagnostics table shows these new states.
            ExecuteDeviceTest();
        }
        /// <summary>
        /// Evaluates five diagnostics from Diagramm and folds them into AllTestState. Each test
        /// stays TEST_NONE unless all of its inputs are present (not NaN), and is then TEST_OK or
        /// TEST_ERR. All states are reset first, so a test whose inputs have disappeared does not
        /// keep an old result.
        /// </summary>
        private void ExecuteDeviceTest()
        {
            AllTestState = TEST_NONE;
            PhaseTestState = TEST_NONE;
            PhaseAngleTestState = TEST_NONE;
            ULimitTestState = TEST_NONE;
            IValueTestState = TEST_NONE;
            IVectorTestState = TEST_NONE;

            if ((!double.IsNaN(Diagramm.UUab)) && (!double.IsNaN(Diagramm.UUbc)) && (!double.IsNaN(Diagramm.UUca)))
            {
                // Phase order check: it passes only when all three voltage angles are zero or
                // positive.
                if ((Diagramm.UUab >= 0) && (Diagramm.UUbc >= 0) && (Diagramm.UUca >= 0))
                {
                    PhaseTestState = TEST_OK;
                }
                else
                {
                    PhaseTestState = TEST_ERR;
                }
                // Angle check: each voltage angle must lie within 115..125 degrees inclusive. For
                // example, 118, 121, 121 passes, while 118, 121, 126 fails on UUca.
                if ((Diagramm.UUab >= 115) && (Diagramm.UUab <= 125)
                    && (Diagramm.UUbc >= 115) && (Diagramm.UUbc <= 125)
                    && (Diagramm.UUca >= 115) && (Diagramm.UUca <= 125))
                {
                    PhaseAngleTestState = TEST_OK;
                }
                else
                {
                    PhaseAngleTestState = TEST_ERR;
                }
            }
            // The voltage limit check needs both limits, and each phase voltage must satisfy Umin
            // <= U <= Umax. With Umin 200, Umax 240 and voltages 230, 231, 199, it fails on the
            // last voltage.
            if ((!double.IsNaN(Diagramm.Ua)) && (!double.IsNaN(Diagramm.Ub)) && (!double.IsNaN(Diagramm.Uc)) && (!double.IsNaN(Diagramm.Umax)) && (!double.IsNaN(Diagramm.Umin)))
            {
                if ((Diagramm.Ua >= Diagramm.Umin) && (Diagramm.Ua <= Diagramm.Umax)
                    && (Diagramm.Ub >= Diagramm.Umin) && (Diagramm.Ub <= Diagramm.Umax)
                    && (Diagramm.Uc >= Diagramm.Umin) && (Diagramm.Uc <= Diagramm.Umax))
                {
                    ULimitTestState = TEST_OK;
                }
                else
                {
                    ULimitTestState = TEST_ERR;
                }
            }
            // The current value check fails if any phase current is exactly zero. Negative
            // currents pass.
            if ((!double.IsNaN(Diagramm.Ia)) && (!double.IsNaN(Diagramm.Ib)) && (!double.IsNaN(Diagramm.Ic)))
            {
                if ((Diagramm.Ia != 0) && (Diagramm.Ib != 0) && (Diagramm.Ic != 0))
                {
                    IValueTestState = TEST_OK;
                }
                else
                {
                    IValueTestState = TEST_ERR;
                }
            }
            // Current direction check: each current-to-voltage angle must be within -90..90
            // degrees inclusive.
            if ((!double.IsNaN(Diagramm.IUa)) && (!double.IsNaN(Diagramm.IUb)) && (!double.IsNaN(Diagramm.IUc)))
            {
                if ((Diagramm.IUa >= -90) && (Diagramm.IUa <= 90)
                    && (Diagramm.IUb >= -90) && (Diagramm.IUb <= 90)
                    && (Diagramm.IUc >= -90) && (Diagramm.IUc <= 90))
                {
                    IVectorTestState = TEST_OK;
                }
                else
                {
                    IVectorTestState = TEST_ERR;
                }
            }
            // Folding: a test that has a result overwrites AllTestState until an error has been
            // stored, after which the error sticks. For example, phase OK, angle ERR and limits OK
            // gives OK, then ERR, then ERR stays. If every test is NONE, AllTestState stays NONE.
            if (PhaseTestState != TEST_NONE)
            {
                if (AllTestState != TEST_ERR)
                {
                    AllTestState = PhaseTestState;
                }
            }
            if (PhaseAngleTestState != TEST_NONE)
            {
                if (AllTestState != TEST_ERR)
                {
                    AllTestState = PhaseAngleTestState;
                }
            }
            if (ULimitTestState != TEST_NONE)
            {
                if (AllTestState != TEST_ERR)
                {
                    AllTestState = ULimitTestState;
                }
            }
            if (IValueTestState != TEST_NONE)
            {
                if (AllTestState != TEST_ERR)
                {
                    AllTestState = IValueTestState;
                }
            }
            if (IVectorTestState != TEST_NONE)
            {
                if (AllTestState != TEST_ERR)
                {
                    AllTestState = IVectorTestState;
                }
            }
        }

        /// <summary>
        /// Repaints the whole bitmap held by pbDiagramm, and does nothing when there is no image
        /// yet. It first sets the palette, then cuts the bitmap into rectangles for the chosen
        /// layout and calls the section painters. Neighbouring rectangles overlap by one pixel (the
        /// -1 and +1 terms), so their borders fall on the same line.
        /// </summary>
        private void DrawAllImage() 
        {
            if (pbDiagramm.Image != null)
            {
                // Drawing goes into the bitmap, not onto the screen. The Graphics object is
                // disposed at the end of the method.
                Graphics graphics = Graphics.FromImage(pbDiagramm.Image);
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                Rectangle FullRect = new Rectangle(0, 0, pbDiagramm.Image.Width, pbDiagramm.Image.Height);

                // Enabled: the AREA layouts use the window colour as the cell background, the
                // TABLE layouts use CONTROL_DEFAULT_COLOR, and the phase colours are restored from
                // PHASE_*_COLOR.
                if (this.Enabled)
                {
                    if ((Diagramm.ViewType == DIAGRAMM_VIEW_AREA_1) || (Diagramm.ViewType == DIAGRAMM_VIEW_AREA_2))
                    {// вид 2 колонки
                        CONTROL_COLOR = CONTROL_WINDOW_COLOR;
                        CONTROL_TEXT_COLOR = SystemColors.WindowText;
                    }// вид 2 колонки
                    else
                    {// вид 3x2, 1 столбец, 2 столбца
                        CONTROL_COLOR = CONTROL_DEFAULT_COLOR;
                        CONTROL_TEXT_COLOR = SystemColors.ControlText;
                    }
                    WINDOW_COLOR        = SystemColors.Window;
                    WINDOW_TEXT_COLOR   = SystemColors.WindowText;

                    TEST_NONE_COLOR     = WINDOW_TEXT_COLOR;
                    TEST_ERR_COLOR      = Color.Red;
                    TEST_OK_COLOR       = Color.Green;

                    Diagramm.ColorPhaseA = PHASE_A_COLOR.ToArgb();
                    Diagramm.ColorPhaseB = PHASE_B_COLOR.ToArgb();
                    Diagramm.ColorPhaseC = PHASE_C_COLOR.ToArgb();
        }
                else
                {
                    // Disabled: everything, including test results and phase arrows, is drawn in
                    // ControlDark on the base background. This overwrites Diagramm.ColorPhase*,
                    // and the enabled branch undoes it.
                    CONTROL_COLOR       = CONTROL_DEFAULT_COLOR;
                    CONTROL_TEXT_COLOR  = SystemColors.ControlDark;
                    WINDOW_COLOR        = CONTROL_COLOR;
                    WINDOW_TEXT_COLOR   = CONTROL_TEXT_COLOR;

                    TEST_NONE_COLOR     = CONTROL_TEXT_COLOR;
                    TEST_ERR_COLOR      = CONTROL_TEXT_COLOR;
                    TEST_OK_COLOR       = CONTROL_TEXT_COLOR;

                    Diagramm.ColorPhaseA = CONTROL_TEXT_COLOR.ToArgb();
                    Diagramm.ColorPhaseB = CONTROL_TEXT_COLOR.ToArgb();
                    Diagramm.ColorPhaseC = CONTROL_TEXT_COLOR.ToArgb();
        }

                // вид 3x2, 1 столбец, 2 столбца
                if ((Diagramm.ViewType == DIAGRAMM_VIEW_TABLE_1)
                    || (Diagramm.ViewType == DIAGRAMM_VIEW_TABLE_2)
                    || (Diagramm.ViewType == DIAGRAMM_VIEW_TABLE_3)
                    || (Diagramm.ViewType == DIAGRAMM_VIEW_TABLE_4))
                {
                    // Table layouts split the height into 19ths, truncated before multiplying. For
                    // a 232 x 181 bitmap, 181/19 = 9, so info is 37 high, tests 46 and phase
                    // angles 28. The phase table gets the rest, 181-37-46-28 = 70, and the column
                    // width is 116.
                    int iColumnWidth = FullRect.Width / 2;
                    int iInfoHeight = FullRect.Height / 19 * 4 + 1;
                    int iTestHeight = FullRect.Height / 19 * 5 + 1;
                    int iPhaseAngleHeight = FullRect.Height / 19 * 3 + 1;
                    int iPhaseHeight = FullRect.Height - iInfoHeight - iTestHeight - iPhaseAngleHeight;
                    switch (Diagramm.ViewType)
                    {
                        case DIAGRAMM_VIEW_TABLE_1:// вид 1
                            {
                                // Layout 0: the diagram sits in the right half above the phase
                                // table, with info, tests and angles stacked on the left. With the
                                // numbers above, the diagram is 116 x 112 at x 116 and the phase
                                // table starts at y 111. The angle box height is 181-82-70+2 = 31,
                                // so it ends at y 112 and meets the phase table.
                                Rectangle DiagrammVector = new Rectangle(FullRect.Right - iColumnWidth, 0, 
                                    FullRect.Width-iColumnWidth, FullRect.Height-iPhaseHeight + 1);
                                Rectangle InfoRect = new Rectangle(0, 0, 
                                    iColumnWidth + 1, iInfoHeight);
                                Rectangle TestRect = new Rectangle(InfoRect.Left, InfoRect.Top + InfoRect.Height - 1, 
                                    InfoRect.Width, iTestHeight);
                                Rectangle PhaseAngleRect = new Rectangle(InfoRect.Left, TestRect.Top + TestRect.Height - 1, 
                                    InfoRect.Width, FullRect.Bottom - TestRect.Bottom - iPhaseHeight + 2);
                                Rectangle PhaseRect = new Rectangle(0, DiagrammVector.Bottom - 1, 
                                    FullRect.Width, iPhaseHeight);
                                DrawDeviceInfo(graphics, this.Font, InfoRect);
                                DrawTestInfo(graphics, this.Font, TestRect);
                                DrawPhaseAngle(graphics, this.Font, PhaseAngleRect);
                                DrawDiagramm(graphics, this.Font, DiagrammVector);
                                DrawPhaseInfo(TABLE_VIEW_ALL_PHASE, graphics, this.Font, PhaseRect);
                                break;
                            }// вид 1
                        // Layout 1 mirrors layout 0: the diagram is on the left and the stacked
                        // tables are on the right, each over the full-width phase table.
                        case DIAGRAMM_VIEW_TABLE_2:// вид 2
                            {
                                Rectangle DiagrammVector = new Rectangle(0, 0, 
                                    FullRect.Width-iColumnWidth, FullRect.Height-iPhaseHeight + 1);
                                Rectangle InfoRect = new Rectangle(FullRect.Right-iColumnWidth-1, 0,
                                    iColumnWidth+1, iInfoHeight);
                                Rectangle TestRect = new Rectangle(InfoRect.Left, InfoRect.Top + InfoRect.Height - 1,
                                    InfoRect.Width, iTestHeight);
                                Rectangle PhaseAngleRect = new Rectangle(InfoRect.Left, TestRect.Top + TestRect.Height - 1,
                                    InfoRect.Width, FullRect.Bottom - TestRect.Bottom - iPhaseHeight + 2);
                                Rectangle PhaseRect = new Rectangle(0, DiagrammVector.Bottom - 1, 
                                    FullRect.Width, iPhaseHeight);
                                DrawDiagramm(graphics, this.Font, DiagrammVector);
                                DrawDeviceInfo(graphics, this.Font, InfoRect);
                                DrawTestInfo(graphics, this.Font, TestRect);
                                DrawPhaseAngle(graphics, this.Font, PhaseAngleRect);
                                DrawPhaseInfo(TABLE_VIEW_ALL_PHASE, graphics, this.Font, PhaseRect);
                                break;
                            }// вид 2
                        // Layout 2: the phase table runs across the top, with the stacked tables
                        // below it on the left and the diagram on the right. Here the angle box
                        // runs down to the bottom of the bitmap.
                        case DIAGRAMM_VIEW_TABLE_3:// вид 3
                            {
                                Rectangle PhaseRect = new Rectangle(0, 0, 
                                    FullRect.Width, iPhaseHeight);
                                Rectangle InfoRect = new Rectangle(0, PhaseRect.Bottom - 1,
                                    iColumnWidth+1, iInfoHeight);
                                Rectangle TestRect = new Rectangle(InfoRect.Left, InfoRect.Top + InfoRect.Height - 1,
                                    InfoRect.Width, iTestHeight);
                                Rectangle PhaseAngleRect = new Rectangle(InfoRect.Left, TestRect.Top + TestRect.Height - 1,
                                    InfoRect.Width, FullRect.Bottom - TestRect.Bottom + 1);
                                Rectangle DiagrammVector = new Rectangle(FullRect.Right - iColumnWidth, PhaseRect.Bottom - 1,
                                    FullRect.Width - iColumnWidth, FullRect.Height - iPhaseHeight + 1);
                                DrawPhaseInfo(TABLE_VIEW_ALL_PHASE, graphics, this.Font, PhaseRect);
                                DrawDeviceInfo(graphics, this.Font, InfoRect);
                                DrawTestInfo(graphics, this.Font, TestRect);
                                DrawPhaseAngle(graphics, this.Font, PhaseAngleRect);
                                DrawDiagramm(graphics, this.Font, DiagrammVector);
                                break;
                            }// вид 3
                        // Layout 3: the phase table is on top, the diagram is below it on the left
                        // and the stacked tables are on the right.
                        case DIAGRAMM_VIEW_TABLE_4:// вид 4
                            {
                                Rectangle PhaseRect = new Rectangle(0, 0, FullRect.Width, iPhaseHeight);
                                Rectangle DiagrammVector = new Rectangle(0, PhaseRect.Bottom - 1,
                                    FullRect.Width - iColumnWidth, FullRect.Height - iPhaseHeight + 1);
                                Rectangle InfoRect = new Rectangle(FullRect.Right - iColumnWidth - 1, PhaseRect.Bottom - 1,
                                    iColumnWidth + 1, iInfoHeight);
                                Rectangle TestRect = new Rectangle(InfoRect.Left, InfoRect.Top + InfoRect.Height - 1,
                                    InfoRect.Width, iTestHeight);
                                Rectangle PhaseAngleRect = new Rectangle(InfoRect.Left, TestRect.Top + TestRect.Height - 1,
                                    InfoRect.Width, FullRect.Bottom - TestRect.Bottom + 1);
                                DrawPhaseInfo(TABLE_VIEW_ALL_PHASE, graphics, this.Font, PhaseRect);
                                DrawDiagramm(graphics, this.Font, DiagrammVector);
                                DrawDeviceInfo(graphics, this.Font, InfoRect);
                                DrawTestInfo(graphics, this.Font, TestRect);
                                DrawPhaseAngle(graphics, this.Font, PhaseAngleRect);
                                break;
                            }// вид 4
                    }// switch (Diagramm.ViewType)
                }// вид 3x2, 1 столбец, 2 столбца
                // вид xls 1 столбец, 2 колонки
                if ((Diagramm.ViewType == DIAGRAMM_VIEW_AREA_1) || (Diagramm.ViewType == DIAGRAMM_VIEW_AREA_2))
                {
                    // AREA layouts split the height into 25ths. With height 181, 181/25 = 7, so
                    // info is 36 high and tests 43, and each of the three single-phase tables is
                    // 7*7+1 = 50 high.
                    int iColumnWidth = FullRect.Width / 2;
                    int iInfoHeight = FullRect.Height / 25 * 5 + 1;
                    int iTestHeight = FullRect.Height / 25 * 6 + 1;
                    Rectangle InfoRect;
                    Rectangle TestRect;
                    Rectangle PhaseAngleRect;
                    Rectangle PhaseRectA;
                    Rectangle PhaseRectB;
                    Rectangle PhaseRectC;
                    Rectangle DiagrammVector;
                    switch (Diagramm.ViewType)
                    {
                        case DIAGRAMM_VIEW_AREA_1:// вид xls 1 столбец
                            {
                                // Layout 4: info, diagram and tests are stacked in the left half,
                                // and the right half holds the three single-phase tables followed
                                // by the angle table. For 232 x 181, the diagram starts at y 35
                                // with height 181-36-43+1 = 103, and the tests run from y 137 to
                                // the bottom. The phase tables start at y 0, 49 and 98, and the
                                // angle table starts at y 147 with height 181-150+3 = 34.
                                InfoRect = new Rectangle(0, 0,
                                    FullRect.Width - iColumnWidth, iInfoHeight);
                                DiagrammVector = new Rectangle(0, InfoRect.Bottom - 1,
                                    FullRect.Width - iColumnWidth, FullRect.Height - InfoRect.Height - iTestHeight + 1);
                                TestRect = new Rectangle(0, DiagrammVector.Bottom - 1,
                                    FullRect.Width - iColumnWidth, FullRect.Height - DiagrammVector.Bottom + 1);
                                PhaseRectA = new Rectangle(FullRect.Width - iColumnWidth - 1, 0,
                                    iColumnWidth + 1, FullRect.Height / 25 * 7 + 1);
                                PhaseRectB = new Rectangle(PhaseRectA.Left, PhaseRectA.Bottom - 1,
                                    PhaseRectA.Width, PhaseRectA.Height);
                                PhaseRectC = new Rectangle(PhaseRectB.Left, PhaseRectB.Bottom - 1,
                                    PhaseRectB.Width, PhaseRectB.Height);
                                PhaseAngleRect = new Rectangle(PhaseRectC.Left, PhaseRectC.Bottom - 1,
                                    PhaseRectC.Width, FullRect.Height - PhaseRectA.Height - PhaseRectB.Height - PhaseRectC.Height + 3);
                                DrawDeviceInfo(graphics, this.Font, InfoRect);
                                DrawDiagramm(graphics, this.Font, DiagrammVector);
                                DrawTestInfo(graphics, this.Font, TestRect);
                                DrawPhaseInfo(PHASE_A, graphics, this.Font, PhaseRectA);
                                DrawPhaseInfo(PHASE_B, graphics, this.Font, PhaseRectB);
                                DrawPhaseInfo(PHASE_C, graphics, this.Font, PhaseRectC);
                                DrawPhaseAngle(graphics, this.Font, PhaseAngleRect);
                                break;
                            }// вид xls 1 столбец
                        // Layout 5 mirrors layout 4: the phase and angle tables are on the left,
                        // and info, diagram and tests are on the right.
                        case DIAGRAMM_VIEW_AREA_2:// вид xls 2 столбец
                            {
                                InfoRect = new Rectangle(FullRect.Width - iColumnWidth - 1, 0,
                                    FullRect.Width - iColumnWidth, iInfoHeight);
                                DiagrammVector = new Rectangle(FullRect.Width - iColumnWidth - 1, InfoRect.Bottom - 1,
                                    FullRect.Width - iColumnWidth, FullRect.Height - InfoRect.Height - iTestHeight + 1);
                                TestRect = new Rectangle(FullRect.Width - iColumnWidth - 1, DiagrammVector.Bottom - 1,
                                    FullRect.Width - iColumnWidth, FullRect.Height - DiagrammVector.Bottom + 1);
                                PhaseRectA = new Rectangle(0, 0,
                                    iColumnWidth + 1, FullRect.Height / 25 * 7 + 1);
                                PhaseRectB = new Rectangle(PhaseRectA.Left, PhaseRectA.Bottom - 1,
                                    PhaseRectA.Width, PhaseRectA.Height);
                                PhaseRectC = new Rectangle(PhaseRectB.Left, PhaseRectB.Bottom - 1,
                                    PhaseRectB.Width, PhaseRectB.Height);
                                PhaseAngleRect = new Rectangle(PhaseRectC.Left, PhaseRectC.Bottom - 1,
                                    PhaseRectC.Width, FullRect.Height - PhaseRectA.Height - PhaseRectB.Height - PhaseRectC.Height + 3);
                                DrawPhaseInfo(PHASE_A, graphics, this.Font, PhaseRectA);
                                DrawPhaseInfo(PHASE_B, graphics, this.Font, PhaseRectB);
                                DrawPhaseInfo(PHASE_C, graphics, this.Font, PhaseRectC);
                                DrawPhaseAngle(graphics, this.Font, PhaseAngleRect);
                                DrawDeviceInfo(graphics, this.Font, InfoRect);
                                DrawDiagramm(graphics, this.Font, DiagrammVector);
                                DrawTestInfo(graphics, this.Font, TestRect);
                                break;
                            }// вид xls 2 столбец
                    }// switch (Diagramm.ViewType)
                }// вид xls 1 столбец, 2 колонки



                graphics.Dispose();
            }// if (pbDiagramm.Image != null)
        }
        /// <summary>
        /// Paints the vector diagram into rect: a grid circle with axes, degree labels and ticks,
        /// then corner texts, voltage and current arrows and angle arcs. Angles are in degrees,
        /// with 0 pointing up and values growing clockwise. Only the background is drawn when the
        /// circle would have no positive diameter. Corner texts, arrows and arcs all require the
        /// three voltage angles.
        /// </summary>
        private void DrawDiagramm(Graphics graphics, Font TextFont, Rectangle rect)
        {
            Pen pen = new Pen(CONTROL_TEXT_COLOR);

            DrawRect(graphics, rect, CONTROL_COLOR);

            Rectangle rectDiagramm;
            Rectangle rectDiagrammGrid;
            Rectangle rectDiagrammText;

            double fTextWidth, fTextHeight;
            
            // The circle keeps a 50-pixel margin on each side in the tighter dimension. A 400 x
            // 300 rect gives min(300, 200) = 200, placed at (rect.Left+100, rect.Top+50). A rect
            // 100 pixels or smaller in either dimension yields no diagram.
            int iDiagrammDiameter = rect.Width - 100;
            
            if (iDiagrammDiameter > (rect.Height - 100)) iDiagrammDiameter = rect.Height - 100;
            
            rectDiagramm = new Rectangle(rect.Left + (rect.Width - iDiagrammDiameter) / 2, 
                                         rect.Top + (rect.Height - iDiagrammDiameter) / 2, 
                                         iDiagrammDiameter, iDiagrammDiameter);
            // The grid rectangle extends 30 pixels beyond the circle, and half its width is the
            // voltage arrow length. Voltage arrows therefore reach 30 pixels past the circle,
            // while current arrows end on its edge.
            rectDiagrammGrid = new Rectangle(rectDiagramm.Left - 30, 
                                             rectDiagramm.Top - 30, 
                                             rectDiagramm.Width + 60, rectDiagramm.Height + 60);
            rectDiagrammText = rectDiagramm;

            int iDiagrammCenterX = rectDiagramm.Left + rectDiagramm.Width / 2;
            int iDiagrammCenterY = rectDiagramm.Top + rectDiagramm.Height / 2;

            if (iDiagrammDiameter > 0)
            {
                // сетка на векторной диаграмме
                pen.Width = 1;
                pen.Color = SystemColors.ControlDark;
                graphics.DrawEllipse(pen, rectDiagramm);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

                pen.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

                // Dash-dot axes with arrow heads, extending 25 pixels past the circle: first the
                // horizontal axis pointing right, then the vertical axis pointing up.
                graphics.DrawLine(pen, rectDiagramm.Left-25, rectDiagramm.Top + rectDiagramm.Height / 2,
                    rectDiagramm.Right+25, rectDiagramm.Top + rectDiagramm.Height / 2);
                graphics.DrawLine(pen, rectDiagramm.Left + rectDiagramm.Width / 2, rectDiagramm.Bottom+25,
                    rectDiagramm.Left + rectDiagramm.Width / 2, rectDiagramm.Top-25);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                fTextWidth      = graphics.MeasureString("0", TextFont).Width;
                fTextHeight     = graphics.MeasureString("0", TextFont).Height;
                // Axis labels: 0 at the top, 90 on the right, 180 at the bottom and 270 on the
                // left. This matches the clockwise-from-top angle convention of DrowVector and
                // DrowVectorAngle.
                graphics.DrawString("0", TextFont, pen.Brush,  (float)(rectDiagramm.Left + rectDiagramm.Width / 2 + 4),
                    (float)(rectDiagramm.Top - 26));
                fTextWidth      = graphics.MeasureString("90", TextFont).Width;
                graphics.DrawString("90", TextFont, pen.Brush, (float)(rectDiagramm.Right - fTextWidth+28),
                    (float)(rectDiagramm.Top + rectDiagramm.Height / 2 + 2));
                fTextWidth      = graphics.MeasureString("180", TextFont).Width;
                graphics.DrawString("180", TextFont, pen.Brush,(float)(rectDiagramm.Left + rectDiagramm.Width / 2 - fTextWidth),
                    (float)(rectDiagramm.Bottom - fTextHeight+28));
                fTextWidth      = graphics.MeasureString("270", TextFont).Width;
                graphics.DrawString("270", TextFont, pen.Brush, (float)(rectDiagramm.Left-26),
                    (float)(rectDiagramm.Top + rectDiagramm.Height / 2 - fTextHeight));

                pen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                // Short ticks every 5 degrees (72 of them) straddle the circle. Longer ticks every
                // 10 degrees (36 of them) are then drawn over every second short tick.
                for (int i = 0; i < 72; i++)
                {
                    graphics.DrawLine(pen, (float)(iDiagrammCenterX + (rectDiagrammText.Width / 2 - 1) * Math.Cos(i * 5 * Math.PI / 180)),
                        (float)(iDiagrammCenterY + (rectDiagrammText.Width / 2 - 1) * Math.Sin(i * 5 * Math.PI / 180)),
                        (float)(iDiagrammCenterX + (rectDiagrammText.Width / 2 + 2) * Math.Cos(i * 5 * Math.PI / 180)),
                        (float)(iDiagrammCenterY + (rectDiagrammText.Width / 2 + 2) * Math.Sin(i * 5 * Math.PI / 180)));
                }
                for (int i = 0; i < 36; i++)
                {
                    graphics.DrawLine(pen, (float)(iDiagrammCenterX + (rectDiagrammText.Width / 2 - 2) * Math.Cos(i * 10 * Math.PI / 180)),
                        (float)(iDiagrammCenterY + (rectDiagrammText.Width / 2 - 2) * Math.Sin(i * 10 * Math.PI / 180)),
                        (float)(iDiagrammCenterX + (rectDiagrammText.Width / 2 + 3) * Math.Cos(i * 10 * Math.PI / 180)),
                        (float)(iDiagrammCenterY + (rectDiagrammText.Width / 2 + 3) * Math.Sin(i * 10 * Math.PI / 180)));
                }

                // All three voltage angles are required because Ub and Uc are placed by summing
                // them, and the corner texts are tied to the same condition.
                if ((!double.IsNaN(Diagramm.UUab)) && (!double.IsNaN(Diagramm.UUbc)) && (!double.IsNaN(Diagramm.UUca)))
                {// есть значения напряжений и углов между напряжениями

                    string Text;

                    pen.Color = CONTROL_TEXT_COLOR;

                    if (!double.IsNaN(Diagramm.Umin))
                    {
                        Text = "Umin: " + Diagramm.Umin.ToString(Diagramm.FormatUmin);
                        fTextWidth = graphics.MeasureString(Text, TextFont).Width;
                        fTextHeight = graphics.MeasureString(Text, TextFont).Height;
                        // Each corner text is drawn only if it is narrower than the whole rect;
                        // otherwise it is skipped rather than clipped. Umin goes at the top left
                        // and Umax at the top right.
                        if (fTextWidth < rect.Width) graphics.DrawString(Text, TextFont, pen.Brush, rect.Left + 5, rect.Top + 2);
                    }
                    if (!double.IsNaN(Diagramm.Umax))
                    {
                        Text = "Umax: " + Diagramm.Umax.ToString(Diagramm.FormatUmax);
                        fTextWidth = graphics.MeasureString(Text, TextFont).Width;
                        fTextHeight = graphics.MeasureString(Text, TextFont).Height;
                        if (fTextWidth < rect.Width) graphics.DrawString(Text, TextFont, pen.Brush, (float)(rect.Right - fTextWidth - 5), rect.Top + 2);
                    }
                    // The bottom left shows the computer time, or EMPTY_CELL when it was never
                    // set.
                    if (Diagramm.ComputerDT == DateTime.MinValue)
                    {
                        Text = EMPTY_CELL;
                    }
                    else
                    {
                        Text = Diagramm.ComputerDT.ToString("dd.MM.yyyy HH:mm:ss");
                    }
                    fTextWidth = graphics.MeasureString(Text, TextFont).Width;
                    fTextHeight = graphics.MeasureString(Text, TextFont).Height;
                    if (fTextWidth < rect.Width) graphics.DrawString(Text, TextFont, pen.Brush, rect.Left + 5, (float)(rect.Bottom - fTextHeight - 2));

                    // The bottom right shows F_CAP and the frequency, right-aligned 5 pixels from
                    // the edge, with EMPTY_CELL when the frequency is NaN.
                    Text = F_CAP + ": ";
                    if (double.IsNaN(Diagramm.Freq))
                        Text += EMPTY_CELL;
                    else
                        Text += Diagramm.Freq.ToString(Diagramm.FormatFreq);
                    fTextWidth = graphics.MeasureString(Text, TextFont).Width;
                    fTextHeight = graphics.MeasureString(Text, TextFont).Height;
                    if (fTextWidth < rect.Width) graphics.DrawString(Text, TextFont, pen.Brush, (float)(rect.Right - fTextWidth - 5), (float)(rect.Bottom - fTextHeight - 2));

                    // Voltage arrows: Ua at 0, Ub at UUab and Uc at UUab+UUbc. For example, UUab
                    // 120 and UUbc 120 put Ub at 120 degrees and Uc at 240. A zero or missing
                    // voltage skips its arrow.
                    if ((!double.IsNaN(Diagramm.Ua)) && (Diagramm.Ua != 0))
                    {
                        DrowVector(graphics, Color.FromArgb(Diagramm.ColorPhaseA), TextFont, "Ua",
                            iDiagrammCenterX, iDiagrammCenterY, 0, rectDiagrammGrid.Width / 2);
                    }
                    if ((!double.IsNaN(Diagramm.Ub)) && (Diagramm.Ub != 0))
                    {
                        DrowVector(graphics, Color.FromArgb(Diagramm.ColorPhaseB), TextFont, "Ub",
                            iDiagrammCenterX, iDiagrammCenterY, Diagramm.UUab, rectDiagrammGrid.Width / 2);
                    }
                    if ((!double.IsNaN(Diagramm.Uc)) && (Diagramm.Uc != 0))
                    {
                        DrowVector(graphics, Color.FromArgb(Diagramm.ColorPhaseC), TextFont, "Uc",
                            iDiagrammCenterX, iDiagrammCenterY, Diagramm.UUab + Diagramm.UUbc, rectDiagrammGrid.Width / 2);
                    }
                    // Each current arrow sits at its phase voltage angle plus its
                    // current-to-voltage angle. With UUab 120 and IUb -30, Ib points at 90
                    // degrees. A zero or missing current, or a missing angle, skips the arrow.
                    if ((!double.IsNaN(Diagramm.IUa)) && (!double.IsNaN(Diagramm.Ia)) && (Diagramm.Ia != 0))
                    {
                        DrowVector(graphics, Color.FromArgb(Diagramm.ColorPhaseA), TextFont, "Ia",
                            iDiagrammCenterX, iDiagrammCenterY, Diagramm.IUa, rectDiagramm.Width / 2);
                    }
                    if ((!double.IsNaN(Diagramm.IUb)) && (!double.IsNaN(Diagramm.Ib)) && Diagramm.Ib != 0)
                    {
                        DrowVector(graphics, Color.FromArgb(Diagramm.ColorPhaseB), TextFont, "Ib",
                            iDiagrammCenterX, iDiagrammCenterY, Diagramm.UUab + Diagramm.IUb, rectDiagramm.Width / 2);
                    }
                    if ((!double.IsNaN(Diagramm.IUc)) && (!double.IsNaN(Diagramm.Ic)) && (Diagramm.Ic != 0))
                    {
                        DrowVector(graphics, Color.FromArgb(Diagramm.ColorPhaseC), TextFont, "Ic",
                            iDiagrammCenterX, iDiagrammCenterY, Diagramm.UUab + Diagramm.UUbc + Diagramm.IUc, rectDiagramm.Width / 2);
                    }



                    // вывод векторной диаграммы только углы
                    if ((!double.IsNaN(Diagramm.Ua)) && (Diagramm.Ua != 0) && (!double.IsNaN(Diagramm.IUa)) && (!double.IsNaN(Diagramm.Ia)) && (Diagramm.Ia != 0))
                    {
                        // Arcs run from each voltage to its current and are drawn only when both
                        // arrows exist. Radii shrink per phase to 8/20, 6/20 and 4/20 of the
                        // circle diameter after truncation. A 200-pixel circle gives radii of 80,
                        // 60 and 40, so the three arcs nest.
                        DrowVectorAngle(graphics, Color.FromArgb(Diagramm.ColorPhaseA), TextFont,
                            iDiagrammCenterX, iDiagrammCenterY, rectDiagramm.Height / 20 * 8, 0, Diagramm.IUa);
                    }
                    if ((!double.IsNaN(Diagramm.Ub)) && (Diagramm.Ub != 0) && (!double.IsNaN(Diagramm.IUb)) && (!double.IsNaN(Diagramm.Ib)) && (Diagramm.Ib != 0))
                    {
                        DrowVectorAngle(graphics, Color.FromArgb(Diagramm.ColorPhaseB), TextFont,
                            iDiagrammCenterX, iDiagrammCenterY, rectDiagramm.Height / 20 * 6,  Diagramm.UUab, Diagramm.IUb);
                    }
                    if ((!double.IsNaN(Diagramm.Uc)) && (Diagramm.Uc != 0) && (!double.IsNaN(Diagramm.IUc)) && (!double.IsNaN(Diagramm.Ic)) && (Diagramm.Ic != 0))
                    {
                        DrowVectorAngle(graphics, Color.FromArgb(Diagramm.ColorPhaseC), TextFont,
                            iDiagrammCenterX, iDiagrammCenterY, rectDiagramm.Height / 20 * 4, Diagramm.UUab + Diagramm.UUbc, Diagramm.IUc);
                    }
                }

            }
            pen.Dispose();
        }
        /// <summary>
        /// Fills the 2 x 4 info table, indexed [column, row]. Column 0 holds the captions, with
        /// control colours and left alignment. Column 1 holds the device type, identifier, serial
        /// number and device date, with window colours and centring. Only the AREA layouts pass a
        /// heading; with an empty caption DrawTable gives the cells the extra height.
        /// </summary>
        private void DrawDeviceInfo(Graphics graphics, Font TextFont, Rectangle rect)
        {
            int iX;
            int iY;
            string Caption = "";
            Font BoldFont = new Font(TextFont, FontStyle.Bold);

            TABLE_ITEM[,] TableItem = new TABLE_ITEM[2, 4];

            TableItem[0, 0].Text = DEVICE_TYPE_CAP;
            TableItem[0, 1].Text = DEVICE_IDENTIFIER_CAP;
            TableItem[0, 2].Text = DEVICE_SERIAL_CAP;
            TableItem[0, 3].Text = DATETIME_CAP;

            for (iX = 0; iX < TableItem.GetLength(0); iX++)
            {// столбцы
                for (iY = 0; iY < TableItem.GetLength(1); iY++)
                {// строки
                    if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = CONTROL_COLOR;
                        TableItem[iX, iY].TextColor = CONTROL_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_LEFT;
                    }
                    else// if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = WINDOW_COLOR;
                        TableItem[iX, iY].TextColor = WINDOW_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_CENTER;
                    }// if (iX == 0)
                }// строки
            }// столбцы

            if (Diagramm.TypeDesc == "")
            {
                TableItem[1, 0].Text = EMPTY_CELL;
            }
            else
            {
                TableItem[1, 0].Text = Diagramm.TypeDesc;
            }
            if (Diagramm.Identifier == "")
            {
                TableItem[1, 1].Text = EMPTY_CELL;
            }
            else
            {
                TableItem[1, 1].Text = Diagramm.Identifier;
            }
            if (Diagramm.SerialNumber == "")
            {
                TableItem[1, 2].Text = EMPTY_CELL;
            }
            else
            {
                TableItem[1, 2].Text = Diagramm.SerialNumber;
            }
            // DateTime.MinValue marks an unset device date, which is shown as EMPTY_CELL. Any
            // other date is formatted as day.month.year with a 24-hour time.
            if (Diagramm.DeviceDT == DateTime.MinValue)
            {
                TableItem[1, 3].Text = EMPTY_CELL;
            }
            else
            {
                TableItem[1, 3].Text = Diagramm.DeviceDT.ToString("dd.MM.yyyy HH:mm:ss");
            }
            if ((Diagramm.ViewType == DIAGRAMM_VIEW_AREA_1) || (Diagramm.ViewType == DIAGRAMM_VIEW_AREA_2))
            {// вид xls 1 столбец, 2 колонки
                Caption = INFO_CAP;
            }// вид xls 1 столбец, 2 колонки
            DrawTable(graphics, rect, TextFont, Caption, TableItem);
        }
        /// <summary>
        /// Builds the 2 x 5 diagnostics table from the stored test states, so ExecuteDeviceTest
        /// must already have run. The rows are phase order, phase angles, current values, current
        /// direction and voltage limits. This order differs from the order in which the tests are
        /// computed.
        /// </summary>
        private void DrawTestInfo(Graphics graphics, Font TextFont, Rectangle rect)
        {
            int iX;
            int iY;
            byte TestState = 0;
            string Caption = "";
            Font BoldFont = new Font(TextFont, FontStyle.Bold);

            TABLE_ITEM[,] TableItem = new TABLE_ITEM[2, 5];

            TableItem[0, 0].Text = PHASE_TEST_CAP;
            TableItem[0, 1].Text = PHASE_ANGLE_TEST_CAP;
            TableItem[0, 2].Text = I_VALUE_TEST_CAP;
            TableItem[0, 3].Text = I_VECTOR_TEST_CAP;
            TableItem[0, 4].Text = U_LIMIT_TEST_CAP;

            for (iX = 0; iX < TableItem.GetLength(0); iX++)
            {// столбцы
                for (iY = 0; iY < TableItem.GetLength(1); iY++)
                {// строки
                    if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = CONTROL_COLOR;
                        TableItem[iX, iY].TextColor = CONTROL_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_LEFT;
                    }
                    else// if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = WINDOW_COLOR;
                        TableItem[iX, iY].TextColor = WINDOW_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_CENTER;
                    }// if (iX == 0)
                }// строки
            }// столбцы

            for (iY = 0; iY < TableItem.GetLength(1); iY++)
            {
                // Maps each row index to the test state shown in that row.
                switch (iY)
                {
                    case 0:
                        {
                            TestState = PhaseTestState;
                            break;
                        }
                    case 1:
                        {
                            TestState = PhaseAngleTestState;
                            break;
                        }
                    case 2:
                        {
                            TestState = IValueTestState;
                            break;
                        }
                    case 3:
                        {
                            TestState = IVectorTestState;
                            break;
                        }
                    case 4:
                        {
                            TestState = ULimitTestState;
                            break;
                        }

                    default:
                        {
                            TestState = TEST_NONE;
                            break;
                        }
                }// switch (iY)
                // The result selects the text and its colour: EMPTY_CELL in TEST_NONE_COLOR, the
                // error caption in TEST_ERR_COLOR or the OK caption in TEST_OK_COLOR. While
                // enabled these colours are red and green; while disabled all three are grey.
                switch (TestState)
                {
                    case TEST_NONE:
                        {
                            TableItem[1, iY].Text = EMPTY_CELL;
                            TableItem[1, iY].TextColor = TEST_NONE_COLOR;
                            break;
                        }
                    case TEST_ERR:
                        {
                            TableItem[1, iY].Text = TEST_ERR_CAP;
                            TableItem[1, iY].TextColor = TEST_ERR_COLOR;
                            break;
                        }
                    case TEST_OK:
                        {
                            TableItem[1, iY].Text = TEST_OK_CAP;
                            TableItem[1, iY].TextColor = TEST_OK_COLOR;
                            break;
                        }
                    default://TEST_NONE
                        {
                            TableItem[1, iY].Text = EMPTY_CELL;
                            TableItem[1, iY].TextColor = TEST_NONE_COLOR;
                            break;
                        }
                }//switch (TestState)
            }//for (iY = 0; iY < TableItem.GetLength(1); iY++)
            if ((Diagramm.ViewType == DIAGRAMM_VIEW_AREA_1) || (Diagramm.ViewType == DIAGRAMM_VIEW_AREA_2))
            {// вид xls 1 столбец, 2 колонки
                Caption = TEST_CAP;
            }// вид xls 1 столбец, 2 колонки
            DrawTable(graphics, rect, TextFont, Caption, TableItem);
        }
        /// <summary>
        /// Builds the 2 x 3 table of the voltage angles AB, BC and CA. Each value is formatted with
        /// its own format string, or shown as EMPTY_CELL when it is NaN.
        /// </summary>
        private void DrawPhaseAngle(Graphics graphics, Font TextFont, Rectangle rect)
        {
            int iX;
            int iY;
            string Caption = "";
            Font BoldFont = new Font(TextFont, FontStyle.Bold);

            TABLE_ITEM[,] TableItem = new TABLE_ITEM[2, 3];

            TableItem[0, 0].Text = UU_AB_CAP;
            TableItem[0, 1].Text = UU_BC_CAP;
            TableItem[0, 2].Text = UU_CA_CAP;

            for (iX = 0; iX < TableItem.GetLength(0); iX++)
            {// столбцы
                for (iY = 0; iY < TableItem.GetLength(1); iY++)
                {// строки
                    if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = CONTROL_COLOR;
                        TableItem[iX, iY].TextColor = CONTROL_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_LEFT;
                    }
                    else// if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = WINDOW_COLOR;
                        TableItem[iX, iY].TextColor = WINDOW_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_CENTER;
                    }// if (iX == 0)
                }// строки
            }// столбцы

            if (double.IsNaN(Diagramm.UUab))
            {
                TableItem[1, 0].Text = EMPTY_CELL;
            }
            else
            {
                TableItem[1, 0].Text = Diagramm.UUab.ToString(Diagramm.FormatUUab);
            }
            if (double.IsNaN(Diagramm.UUbc))
            {
                TableItem[1, 1].Text = EMPTY_CELL;
            }
            else
            {
                TableItem[1, 1].Text = Diagramm.UUbc.ToString(Diagramm.FormatUUbc);
            }
            if (double.IsNaN(Diagramm.UUca))
            {
                TableItem[1, 2].Text = EMPTY_CELL;
            }
            else
            {
                TableItem[1, 2].Text = Diagramm.UUca.ToString(Diagramm.FormatUUca);
            }
            if ((Diagramm.ViewType == DIAGRAMM_VIEW_AREA_1) || (Diagramm.ViewType == DIAGRAMM_VIEW_AREA_2))
            {// вид xls 1 столбец, 2 колонки
                Caption = UU_CAP;
            }// вид xls 1 столбец, 2 колонки
            DrawTable(graphics, rect, TextFont, Caption, TableItem);
        }
        /// <summary>
        /// Builds either the combined table (PhaseIdx == TABLE_VIEW_ALL_PHASE) or a single-phase
        /// table (PHASE_A, PHASE_B or PHASE_C), then passes it to DrawTable. The combined table is
        /// 4 x 7: column 0 holds the row captions, columns 1..3 hold phases A..C, and row 0 holds
        /// the phase headings. A single-phase table is 2 x 6, with the phase name as its heading.
        /// </summary>
        private void DrawPhaseInfo(byte PhaseIdx, Graphics graphics, Font TextFont, Rectangle rect)
        {
            int iX;
            int iY;
            string Caption = "";

            // Placeholder that is replaced in both branches below.
            TABLE_ITEM[,] TableItem = new TABLE_ITEM[0, 0];

            if (PhaseIdx == TABLE_VIEW_ALL_PHASE)
            {
                TableItem = new TABLE_ITEM[4, 7];

                TableItem[0, 0].Text = "";
                TableItem[0, 1].Text = I_CAP;
                TableItem[0, 2].Text = U_CAP;
                TableItem[0, 3].Text = S_CAP;
                TableItem[0, 4].Text = P_CAP;
                TableItem[0, 5].Text = Q_CAP;
                TableItem[0, 6].Text = IU_CAP;

                for (iX = 0; iX < TableItem.GetLength(0); iX++)
                {// столбцы
                    for (iY = 0; iY < TableItem.GetLength(1); iY++)
                    {// строки
                        // The header row and the caption column get control colours. Phase
                        // headings in row 0 are centred and row captions are left-aligned; value
                        // cells use window colours and are centred.
                        if ((iX == 0) || (iY == 0))
                        {
                            TableItem[iX, iY].BackColor = CONTROL_COLOR;
                            TableItem[iX, iY].TextColor = CONTROL_TEXT_COLOR;
                            if ((iX > 0) && (iY == 0))
                            {
                                TableItem[iX, iY].TextAlign = TEXT_CENTER;
                            }
                            else
                            {
                                TableItem[iX, iY].TextAlign = TEXT_LEFT;
                            }
                        }
                        else// if ((iX == 0) || (iY == 0))
                        {
                            TableItem[iX, iY].BackColor = WINDOW_COLOR;
                            TableItem[iX, iY].TextColor = WINDOW_TEXT_COLOR;
                            TableItem[iX, iY].TextAlign = TEXT_CENTER;
                        }// if ((iX == 0) || (iY == 0))
                    }// строки
                }// столбцы

                // Column 1 is phase A: current, voltage, S, P, Q and the current-to-voltage angle,
                // each shown as EMPTY_CELL when NaN. Columns 2 and 3 repeat this for phases B and
                // C.
                TableItem[1, 0].Text = PHASE_A_CAP;
                if (double.IsNaN(Diagramm.Ia))
                {
                    TableItem[1, 1].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[1, 1].Text = Diagramm.Ia.ToString(Diagramm.FormatIa);
                }
                if (double.IsNaN(Diagramm.Ua))
                {
                    TableItem[1, 2].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[1, 2].Text = Diagramm.Ua.ToString(Diagramm.FormatUa);
                }
                if (double.IsNaN(Diagramm.Sa))
                {
                    TableItem[1, 3].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[1, 3].Text = Diagramm.Sa.ToString(Diagramm.FormatSa);
                }
                if (double.IsNaN(Diagramm.Pa))
                {
                    TableItem[1, 4].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[1, 4].Text = Diagramm.Pa.ToString(Diagramm.FormatPa);
                }
                if (double.IsNaN(Diagramm.Qa))
                {
                    TableItem[1, 5].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[1, 5].Text = Diagramm.Qa.ToString(Diagramm.FormatQa);
                }
                if (double.IsNaN(Diagramm.IUa))
                {
                    TableItem[1, 6].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[1, 6].Text = Diagramm.IUa.ToString(Diagramm.FormatIUa);
                }

                TableItem[2, 0].Text = PHASE_B_CAP;
                if (double.IsNaN(Diagramm.Ib))
                {
                    TableItem[2, 1].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[2, 1].Text = Diagramm.Ib.ToString(Diagramm.FormatIb);
                }
                if (double.IsNaN(Diagramm.Ub))
                {
                    TableItem[2, 2].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[2, 2].Text = Diagramm.Ub.ToString(Diagramm.FormatUb);
                }
                if (double.IsNaN(Diagramm.Sb))
                {
                    TableItem[2, 3].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[2, 3].Text = Diagramm.Sb.ToString(Diagramm.FormatSb);
                }
                if (double.IsNaN(Diagramm.Pb))
                {
                    TableItem[2, 4].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[2, 4].Text = Diagramm.Pb.ToString(Diagramm.FormatPb);
                }
                if (double.IsNaN(Diagramm.Qb))
                {
                    TableItem[2, 5].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[2, 5].Text = Diagramm.Qb.ToString(Diagramm.FormatQb);
                }
                if (double.IsNaN(Diagramm.IUb))
                {
                    TableItem[2, 6].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[2, 6].Text = Diagramm.IUb.ToString(Diagramm.FormatIUb);
                }

                TableItem[3, 0].Text = PHASE_C_CAP;
                if (double.IsNaN(Diagramm.Ic))
                {
                    TableItem[3, 1].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[3, 1].Text = Diagramm.Ic.ToString(Diagramm.FormatIc);
                }
                if (double.IsNaN(Diagramm.Uc))
                {
                    TableItem[3, 2].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[3, 2].Text = Diagramm.Uc.ToString(Diagramm.FormatUc);
                }
                if (double.IsNaN(Diagramm.Sc))
                {
                    TableItem[3, 3].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[3, 3].Text = Diagramm.Sc.ToString(Diagramm.FormatSc);
                }
                if (double.IsNaN(Diagramm.Pc))
                {
                    TableItem[3, 4].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[3, 4].Text = Diagramm.Pc.ToString(Diagramm.FormatPc);
                }
                if (double.IsNaN(Diagramm.Qc))
                {
                    TableItem[3, 5].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[3, 5].Text = Diagramm.Qc.ToString(Diagramm.FormatQc);
                }
                if (double.IsNaN(Diagramm.IUc))
                {
                    TableItem[3, 6].Text = EMPTY_CELL;
                }
                else
                {
                    TableItem[3, 6].Text = Diagramm.IUc.ToString(Diagramm.FormatIUc);
                }
                // The combined table gets a heading only in the AREA layouts. The table layouts
                // draw it without one, so its rows get more height.
                if ((Diagramm.ViewType == DIAGRAMM_VIEW_AREA_1) || (Diagramm.ViewType == DIAGRAMM_VIEW_AREA_2))
                {// вид xls 1 столбец, 2 колонки
                    Caption = DIAGRAMM_PARAMETERS_CAP;
                }// вид xls 1 столбец, 2 колонки
            }// if (PhaseIdx == TABLE_VIEW_ALL_PHASE)
            else
            {// одна фаза в таблице
                // Single phase: captions go in column 0 and values in column 1, in the same row
                // order as the combined table without its header row.
                TableItem = new TABLE_ITEM[2, 6];

            TableItem[0, 0].Text = I_CAP;
            TableItem[0, 1].Text = U_CAP;
            TableItem[0, 2].Text = S_CAP;
            TableItem[0, 3].Text = P_CAP;
            TableItem[0, 4].Text = Q_CAP;
            TableItem[0, 5].Text = IU_CAP;

            for (iX = 0; iX < TableItem.GetLength(0); iX++)
            {// столбцы
                for (iY = 0; iY < TableItem.GetLength(1); iY++)
                {// строки
                    if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = CONTROL_COLOR;
                        TableItem[iX, iY].TextColor = CONTROL_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_LEFT;
                    }
                    else// if (iX == 0)
                    {
                        TableItem[iX, iY].BackColor = WINDOW_COLOR;
                        TableItem[iX, iY].TextColor = WINDOW_TEXT_COLOR;
                        TableItem[iX, iY].TextAlign = TEXT_CENTER;
                    }// if (iX == 0)
                }// строки
            }// столбцы

            // The heading is the phase name. Any other PhaseIdx leaves both the heading and the
            // value cells without text.
            switch (PhaseIdx)
            {
                case PHASE_A:
                    {
                        Caption = PHASE_A_CAP;
                        if (double.IsNaN(Diagramm.Ia))
                        {
                            TableItem[1, 0].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 0].Text = Diagramm.Ia.ToString(Diagramm.FormatIa);
                        }
                        if (double.IsNaN(Diagramm.Ua))
                        {
                            TableItem[1, 1].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 1].Text = Diagramm.Ua.ToString(Diagramm.FormatUa);
                        }
                        if (double.IsNaN(Diagramm.Sa))
                        {
                            TableItem[1, 2].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 2].Text = Diagramm.Sa.ToString(Diagramm.FormatSa);
                        }
                        if (double.IsNaN(Diagramm.Pa))
                        {
                            TableItem[1, 3].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 3].Text = Diagramm.Pa.ToString(Diagramm.FormatPa);
                        }
                        if (double.IsNaN(Diagramm.Qa))
                        {
                            TableItem[1, 4].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 4].Text = Diagramm.Qa.ToString(Diagramm.FormatQa);
                        }
                        if (double.IsNaN(Diagramm.IUa))
                        {
                            TableItem[1, 5].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 5].Text = Diagramm.IUa.ToString(Diagramm.FormatIUa);
                        }
                        break;
                    }
                case PHASE_B:
                    {
                        Caption = PHASE_B_CAP;
                        if (double.IsNaN(Diagramm.Ib))
                        {
                            TableItem[1, 0].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 0].Text = Diagramm.Ib.ToString(Diagramm.FormatIb);
                        }
                        if (double.IsNaN(Diagramm.Ub))
                        {
                            TableItem[1, 1].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 1].Text = Diagramm.Ub.ToString(Diagramm.FormatUb);
                        }
                        if (double.IsNaN(Diagramm.Sb))
                        {
                            TableItem[1, 2].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 2].Text = Diagramm.Sb.ToString(Diagramm.FormatSb);
                        }
                        if (double.IsNaN(Diagramm.Pb))
                        {
                            TableItem[1, 3].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 3].Text = Diagramm.Pb.ToString(Diagramm.FormatPb);
                        }
                        if (double.IsNaN(Diagramm.Qb))
                        {
                            TableItem[1, 4].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 4].Text = Diagramm.Qb.ToString(Diagramm.FormatQb);
                        }
                        if (double.IsNaN(Diagramm.IUb))
                        {
                            TableItem[1, 5].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 5].Text = Diagramm.IUb.ToString(Diagramm.FormatIUb);
                        }
                        break;
                    }
                case PHASE_C:
                    {
                        Caption = PHASE_C_CAP;
                        if (double.IsNaN(Diagramm.Ic))
                        {
                            TableItem[1, 0].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 0].Text = Diagramm.Ic.ToString(Diagramm.FormatIc);
                        }
                        if (double.IsNaN(Diagramm.Uc))
                        {
                            TableItem[1, 1].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 1].Text = Diagramm.Uc.ToString(Diagramm.FormatUc);
                        }
                        if (double.IsNaN(Diagramm.Sc))
                        {
                            TableItem[1, 2].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 2].Text = Diagramm.Sc.ToString(Diagramm.FormatSc);
                        }
                        if (double.IsNaN(Diagramm.Pc))
                        {
                            TableItem[1, 3].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 3].Text = Diagramm.Pc.ToString(Diagramm.FormatPc);
                        }
                        if (double.IsNaN(Diagramm.Qc))
                        {
                            TableItem[1, 4].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 4].Text = Diagramm.Qc.ToString(Diagramm.FormatQc);
                        }
                        if (double.IsNaN(Diagramm.IUc))
                        {
                            TableItem[1, 5].Text = EMPTY_CELL;
                        }
                        else
                        {
                            TableItem[1, 5].Text = Diagramm.IUc.ToString(Diagramm.FormatIUc);
                        }
                        break;
                    }            
            }// switch (PhaseIdx)
        }// одна фаза в таблице
            DrawTable(graphics, rect, TextFont, Caption, TableItem);
        }

        /// <summary>
        /// Fills rect with FillColor and frames it with a ControlDark line on all four edges. It
        /// then draws a ControlLightLight line just inside the top and left edges for a raised
        /// look. The frame lies on the last pixel row and column inside rect, so neighbouring
        /// rectangles that overlap by one pixel share a single border line.
        /// </summary>
        private void DrawRect(Graphics graphics, Rectangle rect, Color FillColor)
        {
            Pen pen = new Pen(FillColor);
            graphics.FillRectangle(pen.Brush, rect);
            pen.Color = SystemColors.ControlDark;
            graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left + rect.Width - 1, rect.Top);
            graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Top + rect.Height - 1);
            graphics.DrawLine(pen, rect.Left, rect.Top + rect.Height - 1, rect.Left + rect.Width - 1, rect.Top + rect.Height - 1);
            graphics.DrawLine(pen, rect.Left + rect.Width - 1, rect.Top, rect.Left + rect.Width - 1, rect.Top + rect.Height - 1);
            pen.Color = SystemColors.ControlLightLight;
            graphics.DrawLine(pen, rect.Left + 1, rect.Top + 1, rect.Left + rect.Width - 2, rect.Top + 1);
            graphics.DrawLine(pen, rect.Left + 1, rect.Top + 1, rect.Left + 1, rect.Top + rect.Height -2);
            pen.Dispose();
        }
        /// <summary>
        /// Draws a titled grid of TABLE_ITEM cells into rect, with Items indexed [column, row]. The
        /// outer frame uses CONTROL_DEFAULT_COLOR, an optional bold caption is centred at the top,
        /// and the cells sit in an inner frame inset by 5 pixels. It needs at least two columns and
        /// one row, because it divides by iColCount - 1 and by iRowCount. Every caller here passes
        /// two or four columns.
        /// </summary>
        private void DrawTable(Graphics graphics, Rectangle rect, Font TextFont, string Caption, TABLE_ITEM[,]Items)
        {
            int i, j;
            Pen pen = new Pen(CONTROL_TEXT_COLOR);
            Font boldFont = new Font(TextFont, FontStyle.Bold);

            int iColCount, iRowCount;
            if (Items != null)
            {
                iColCount = Items.GetLength(0);
            }
            else
            {
                iColCount = 0;
            }
            if (iColCount > 0)
            {
                iRowCount = Items.GetLength(1);
            }
            else
            {
                iRowCount = 0;
            }


            Rectangle rect2;
            Rectangle[,] CellRect = new Rectangle[iColCount, iRowCount];

            DrawRect(graphics, rect, CONTROL_DEFAULT_COLOR);

            double fTextWidth;
            double fTextHeight;
            // With no caption, fTextHeight is -5, so the inner frame starts 5 pixels below the top
            // and is rect.Height - 10 tall. With a caption, it starts the caption height + 10
            // below the top and loses the caption height + 15. The caption itself is drawn only if
            // it is narrower than rect.
            if (Caption == "")
            {
                fTextHeight = -5;
            }
            else
            {
                fTextWidth = graphics.MeasureString(Caption, boldFont).Width;
                fTextHeight = graphics.MeasureString(Caption, boldFont).Height;
                if (fTextWidth < rect.Width) graphics.DrawString(Caption, boldFont, pen.Brush,
                    (float)(rect.Left + (rect.Width - fTextWidth) / 2.0f), (float)(rect.Top + 5));
            }

            rect2 = new Rectangle(rect.Left + 5, (int)(rect.Top + fTextHeight + 10), rect.Width - 10, (int)(rect.Height - fTextHeight - 15));
            DrawRect(graphics, rect2, WINDOW_COLOR);

            int iFirstColumnWidth;
            // First-column width: AREA layouts give it 3/5 of the inner width when there are two
            // columns, else 1.5 times an equal share. Table layouts give it half when there are
            // two columns, else 1.2 times an equal share. For example, an inner width of 222 with
            // four columns in a table layout gives 222/4 = 55, times 1.2 = 66, leaving (222-66)/3
            // = 52 for each other column.
            if ((Diagramm.ViewType == DIAGRAMM_VIEW_AREA_1) || (Diagramm.ViewType == DIAGRAMM_VIEW_AREA_2))
            {// вид 2 колонки
                if (iColCount == 2)
                {
                    iFirstColumnWidth = (rect2.Width / 5) * 3;
                }
                else
                {
                    iFirstColumnWidth = (int)((rect2.Width / iColCount) * 1.5);
                }
            }
            else
            {// вид 3x2, 1 столбец, 2 столбца
                if (iColCount == 2)
                {
                    iFirstColumnWidth = rect2.Width / 2;
                }
                else
                {
                    iFirstColumnWidth = (int)((rect2.Width / iColCount)*1.2);
                }
            }
            int iOtherColumnWidth = (rect2.Width - iFirstColumnWidth) / (iColCount - 1);
            // Rows share the inner height equally, and the last row absorbs the remainder of the
            // integer division. With height 100 and 7 rows, six rows get 14 and the last gets 100
            // - 84 = 16.
            int iRowHeight = rect2.Height / iRowCount;

            for (i = 0; i < iColCount; i++)
            {// вывод столбцов
                for (j = 0; j < iRowCount; j++)
                {// вывод строк
                    // Column 0 starts at the inner left edge. The last column stretches to the
                    // inner right edge, so rounding never leaves a gap; in the example above its
                    // width is 222-52*2-66+1 = 53. Middle columns are iOtherColumnWidth+1 wide and
                    // overlap their neighbour by one pixel.
                    if (i == 0)
                    {
                        if (j < iRowCount - 1)
                        {
                            CellRect[i, j] = new Rectangle(rect2.Left, rect2.Top + iRowHeight * j, iFirstColumnWidth, iRowHeight + 1);
                        }
                        else
                        {
                            CellRect[i, j] = new Rectangle(rect2.Left, rect2.Top + iRowHeight * j, iFirstColumnWidth, rect2.Height - iRowHeight * (iRowCount - 1));
                        }
                    }
                    else if (i == iColCount - 1)
                    {
                        if (j < iRowCount - 1)
                        {
                            CellRect[i, j] = new Rectangle(rect2.Left + iOtherColumnWidth * (i - 1) + iFirstColumnWidth - 1, rect2.Top + iRowHeight * j, rect2.Width - iOtherColumnWidth * (i - 1) - iFirstColumnWidth + 1, iRowHeight + 1);
                        }
                        else
                        {
                            CellRect[i, j] = new Rectangle(rect2.Left + iOtherColumnWidth * (i - 1) + iFirstColumnWidth - 1, rect2.Top + iRowHeight * j, rect2.Width - iOtherColumnWidth * (i - 1) - iFirstColumnWidth + 1, rect2.Height - iRowHeight * (iRowCount - 1));
                        }
                    }
                    else
                    {
                        if (j < iRowCount - 1)
                        {
                            CellRect[i, j] = new Rectangle(rect2.Left + iOtherColumnWidth * (i - 1) + iFirstColumnWidth - 1, rect2.Top + iRowHeight * j, iOtherColumnWidth + 1, iRowHeight + 1);
                        }
                        else
                        {
                            CellRect[i, j] = new Rectangle(rect2.Left + iOtherColumnWidth * (i - 1) + iFirstColumnWidth - 1, rect2.Top + iRowHeight * j, iOtherColumnWidth + 1, rect2.Height - iRowHeight * (iRowCount - 1));
                        }
                    }
                    // Each cell gets its own framed background, then its text drawn in the cell's
                    // colour.
                    DrawRect(graphics, CellRect[i, j], Items[i, j].BackColor);
                    pen.Color = Items[i, j].TextColor;
                    DrawItemText(graphics, pen, CellRect[i, j], TextFont, Items[i, j].Text, Items[i, j].TextAlign);
                }// вывод строк
            }// вывод столбцов

            pen.Dispose();
        }
        /// <summary>
        /// Draws ItemText inside rect, centred vertically and placed horizontally by TextAlign. The
        /// measured size is clamped to the cell, width to rect.Width - 10 and height to
        /// rect.Height, and used as the layout rectangle for DrawString. Longer text is therefore
        /// wrapped or cut inside the cell.
        /// </summary>
        private void DrawItemText(Graphics graphics, Pen pen, Rectangle rect, Font TextFont,
            string ItemText, byte TextAlign)
        {
            double fX;
            double fY;
            double fTextWidth;
            double fTextHeight;
            Rectangle rectCaption = new Rectangle(0, 0, 0, 0);
            
                fTextWidth = graphics.MeasureString(ItemText, TextFont).Width;
                fTextHeight = graphics.MeasureString(ItemText, TextFont).Height;

                if (fTextWidth > rect.Width - 10) fTextWidth = rect.Width - 10;
                if (fTextHeight > rect.Height) fTextHeight = rect.Height;
                fY = rect.Top + (rect.Height - fTextHeight)/2;

                switch (TextAlign)
                {
                    // Left alignment leaves a 5-pixel margin, right alignment leaves the same
                    // margin from the right edge, and centring splits the spare width. An unknown
                    // alignment collapses the layout rectangle to 1 x 1 at the origin.
                    case TEXT_LEFT:
                        {
                            fX = rect.Left + 5;
                            break;
                        }
                    case TEXT_CENTER:
                        {
                            fX = rect.Left + (rect.Width - fTextWidth) /2;
                            break;
                        }
                    case TEXT_RIGHT:
                        {
                            fX = rect.Right - fTextWidth - 5;
                            break;
                        }
                    default:
                        {
                            fX = 0;
                            fY = 0;
                            fTextWidth = 0;
                            fTextHeight = 0;
                            break;
                        }
                }

                rectCaption = new Rectangle((int)fX, (int)fY, (int)fTextWidth + 1, (int)fTextHeight + 1);
                graphics.DrawString(ItemText, TextFont, pen.Brush, rectCaption);
}
        /// <summary>
        /// Draws one arrow from the centre, Length pixels long, at Angle degrees (0 up, clockwise).
        /// It adds the caption at the tip and a grey dot at the centre, using
        /// Diagramm.VectorLineWidth as the pen width.
        /// </summary>
        private void DrowVector(Graphics graphics, Color color, Font TextFont, string Caption,
            int CenterX, int CenterY, double Angle, int Length)
        {
            Pen pen = new Pen(Color.Black);
            double fCaptionWidth;
            double fCaptionHeight;
            int iX;
            int iY;
            pen.Color = color;
            pen.Width = Diagramm.VectorLineWidth;
            pen.StartCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            // In screen coordinates 0 degrees lies to the right and y grows downward, so
            // subtracting 90 turns the data angle into a clockwise-from-top direction. Angle 0
            // becomes -90, where cos = 0 and sin = -1, so the tip lies Length pixels straight
            // above the centre. Angle 90 points to the right.
            Angle = Angle - 90;
            int iX2 = CenterX + (int)(Length * Math.Cos(Angle * Math.PI / 180));
            int iY2 = CenterY + (int)(Length * Math.Sin(Angle * Math.PI / 180));
            graphics.DrawLine(pen, CenterX, CenterY, iX2, iY2);
            fCaptionWidth = graphics.MeasureString(Caption, TextFont).Width;
            fCaptionHeight = graphics.MeasureString(Caption, TextFont).Height;
            iX = iX2;
            iY = iY2;
            // The caption starts at the tip. It is shifted left by its width when the tip lies
            // left of the centre, and up by its height when the tip lies above the centre, so it
            // sits outside the arrow. For angle 0 the tip is above the centre, so the caption
            // moves up but not left.
            if (iX < CenterX) iX = (int)(iX - fCaptionWidth);
            if (iY < CenterY) iY = (int)(iY - fCaptionHeight);
            graphics.DrawString(Caption, TextFont, pen.Brush, iX, iY);
            pen.Color = SystemColors.ControlDark;
            // The dot at the centre has a radius equal to the arrow pen width and covers the round
            // start caps where the arrows meet.
            graphics.FillEllipse(pen.Brush, CenterX - pen.Width, CenterY - pen.Width, pen.Width*2, pen.Width*2);
            pen.Dispose();
        }
        /// <summary>
        /// Draws an arc of radius Radius that starts at StartAngle and sweeps SweepAngle degrees,
        /// using the same top-based clockwise convention as DrowVector. An arc starting from Ub at
        /// 120 with a sweep of -30 therefore ends on Ib at 90. Any exception from DrawArc is
        /// swallowed, so the rest of the diagram still draws.
        /// </summary>
        private void DrowVectorAngle(Graphics graphics, Color color, Font TextFont,
            int CenterX, int CenterY,
            int Radius, double StartAngle, double SweepAngle)
        {
            Pen pen = new Pen(Color.Black);
            Rectangle rect = new Rectangle(CenterX - Radius, CenterY - Radius,
                        Radius * 2, Radius * 2);
            pen.Width = 1;
            pen.Color = color;
            StartAngle = StartAngle - 90;
            try
            {
                graphics.DrawArc(pen, rect, (float)StartAngle, (float)SweepAngle);
            }
            catch { }
            pen.Dispose();
        }

        /// <summary>
        /// Writes the current picture box image as a BMP. It returns true when the save succeeds,
        /// and also when FilePath is null or empty, in which case nothing is written. It returns
        /// false if the save throws, including when there is no image.
        /// </summary>
        public bool SaveDiagrammToFile(string FilePath)
        {
            bool rc = true;
            try
            {
                if ((FilePath != null) && (FilePath != ""))
                {
                    // ImageFormat.Bmp fixes the encoding whatever extension the path has.
                    pbDiagramm.Image.Save(FilePath, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            catch
            {
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// Every paint of the picture box redraws its bitmap from Diagramm with the current palette
        /// and layout.
        /// </summary>
        private void pbDiagramm_Paint(object sender, PaintEventArgs e)
        {
            DrawAllImage();
        }

        /// <summary>
        /// A resize reloads the data from cMain.State and rebuilds the bitmap at the new size
        /// through FillFields.
        /// </summary>
        private void ucVDiagramm_Resize(object sender, EventArgs e)
        {
            FillFields();
        }

        /// <summary>
        /// Offers a BMP filter named by BITMAP_CAP. It suggests a file name built from ComputerDT
        /// or, when that is unset, from the current time, in the pattern
        /// day_month_year_hour_minute_second. It saves only when the dialog returns OK.
        /// </summary>
        private void itmSave_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = BITMAP_CAP + " (*.bmp)|*.bmp";    
		    saveFileDialog.DefaultExt = "*.bmp";

            if (Diagramm.ComputerDT != DateTime.MinValue)
            {
                saveFileDialog.FileName = Diagramm.ComputerDT.ToString("dd_MM_yyyy_HH_mm_ss");
            }
            else
            {
                saveFileDialog.FileName = DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss");
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveDiagrammToFile(saveFileDialog.FileName);
            }
}

        /// <summary>
        /// Redraws so that the greyed or the normal palette chosen in DrawAllImage takes effect.
        /// </summary>
        private void ucDiagramm_EnabledChanged(object sender, EventArgs e)
        {
            DrawAllImage();
        }

    #region itmViewType0_Click
        /// <summary>
        /// Shared click handler for all six view items; the item's Tag string "0".."5" is the new
        /// layout. Clicking the item that is already checked does nothing. Otherwise it clears all
        /// checks, stores the layout in cMain.StatePage.FillType and Diagramm, checks the clicked
        /// item, hides and shows the picture box, and redraws.
        /// </summary>
        private void itmViewType0_Click(object sender, EventArgs e)
        {
            if (!((ToolStripMenuItem)(sender)).Checked)
            {
                itmViewType0.Checked = false;
                itmViewType1.Checked = false;
                itmViewType2.Checked = false;
                itmViewType3.Checked = false;
                itmViewType4.Checked = false;
                itmViewType5.Checked = false;
                // byte.Parse of the Tag. Each designer item carries a single-digit string, so the
                // parse succeeds for all six.
                cMain.StatePage.FillType = byte.Parse(((ToolStripMenuItem)(sender)).Tag.ToString());
                Diagramm.ViewType = cMain.StatePage.FillType;
                ((ToolStripMenuItem)(sender)).Checked = true;
                pbDiagramm.Visible = false;
                pbDiagramm.Visible = true;
                DrawAllImage();
            }
        }
    #endregion itmViewType0_Click

        /// <summary>
        /// Opens the page settings through fMain.ShowPageSetting.
        /// </summary>
        private void itmProperty_Click(object sender, EventArgs e)
        {
            fMain.ShowPageSetting();
        }
    }
}
