/*
 * Declares string constants that name commands. The existing comments group them into oscilloscope
 * (DS), signal generator (DG) and power supply (DP) sets, and DM appears only in the console,
 * error and language entries. Each value equals its identifier character for character. Because
 * they are const, the values are compiled into the code that reads them, so changing one means
 * rebuilding every other assembly that uses it.
 */
namespace eboxcore.util
{
	/// <summary>
	/// Holds nothing but public constants and keeps no state, so nothing needs creating or calling
	/// in order. The names follow no single pattern: GET sits in different places and many setters
	/// carry no SET, so look each name up instead of building it from parts.
	/// </summary>
	public class StrCmdManager
	{

		/// <summary>
		/// Console, error and language entries repeat for the DS, DG, DM and DP prefixes with one
		/// value per prefix, so the same action on different prefixes differs only in those first
		/// two letters.
		/// </summary>
		public const string DS_SET_CONSOLE = "DS_SET_CONSOLE";
		public const string DS_GET_CONSOLE = "DS_GET_CONSOLE";

		public const string DG_SET_CONSOLE = "DG_SET_CONSOLE";
		public const string DG_GET_CONSOLE = "DG_GET_CONSOLE";

		public const string DM_SET_CONSOLE = "DM_SET_CONSOLE";
		public const string DM_GET_CONSOLE = "DM_GET_CONSOLE";

		public const string DP_SET_CONSOLE = "DP_SET_CONSOLE";
		public const string DP_GET_CONSOLE = "DP_GET_CONSOLE";

		/// <summary>
		/// SYSERROE is part of each value as written, so text compared with these must match that
		/// spelling exactly; each prefix has only a GET form here.
		/// </summary>
		public const string DS_GET_SYSERROE = "DS_GET_SYSERROE";
		public const string DG_GET_SYSERROE = "DG_GET_SYSERROE";
		public const string DM_GET_SYSERROE = "DM_GET_SYSERROE";
		public const string DP_GET_SYSERROE = "DP_GET_SYSERROE";

		//设置语言
		public const string DS_SET_LANGUAGE = "DS_SET_LANGUAGE";
		/// <summary>
		/// These pairs are separate values from DS_UTLY_LANGUAGE and DS_UTLY_GET_LANGUAGE, which
		/// are declared in the oscilloscope region.
		/// </summary>
		public const string DS_GET_LANGUAGE = "DS_GET_LANGUAGE";
		public const string DG_SET_LANGUAGE = "DG_SET_LANGUAGE";
		public const string DG_GET_LANGUAGE = "DG_GET_LANGUAGE";
		public const string DM_SET_LANGUAGE = "DM_SET_LANGUAGE";
		public const string DM_GET_LANGUAGE = "DM_GET_LANGUAGE";
		public const string DP_SET_LANGUAGE = "DP_SET_LANGUAGE";
		public const string DP_GET_LANGUAGE = "DP_GET_LANGUAGE";


		//信号发生器
		public const string DG_DEFAULT = "DG_DEFAULT";
		/// <summary>
		/// Like DG_DEFAULT above, these setter names carry no SET token; readers are marked by GET
		/// instead, as DG_GET_WAVE and DG_GET_OUTPUT are for DG_WAVE and DG_OUTPUT.
		/// </summary>
		public const string DG_SCREEN = "DG_SCREEN";
		public const string DG_WAVE = "DG_WAVE";
		public const string DG_GET_WAVE = "DG_GET_WAVE";
		public const string DG_OUTPUT = "DG_OUTPUT";
		public const string DG_GET_OUTPUT = "DG_GET_OUTPUT";

		/// <summary>
		/// Neither this nor DG_SAMEPHASE has a GET counterpart in this class.
		/// </summary>
		public const string DG_CHX_IMP = "DG_CHX_IMP"; //通道阻抗
		public const string DG_SAMEPHASE = "DG_SAMEPHASE";
		/// <summary>
		/// From here each parameter has a SET and GET pair. Several values keep a lower-case tail,
		/// such as DG_SET_PHASe, and the == operator on strings compares case-sensitively, so that
		/// tail must match too.
		/// </summary>
		public const string DG_SET_FREQ = "DG_SET_FREQ";
		public const string DG_GET_FREQ = "DG_GET_FREQ";
		public const string DG_SET_PHASe = "DG_SET_PHASe";
		public const string DG_GET_PHASe = "DG_GET_PHASe";
		public const string DG_SET_VOLTage = "DG_SET_VOLTage";
		public const string DG_GET_VOLTage = "DG_GET_VOLTage";
		public const string DG_SET_OFFSet = "DG_SET_OFFSet";
		public const string DG_GET_OFFSet = "DG_GET_OFFSet";
		public const string DG_SET_SQUare = "DG_SET_SQUare";
		public const string DG_GET_SQUare = "DG_GET_SQUare";
		public const string DG_SET_RAMP = "DG_SET_RAMP";
		public const string DG_GET_RAMP = "DG_GET_RAMP";
		/// <summary>
		/// Each pulse pair differs only in its SET or GET token, so add both halves together when
		/// adding a parameter.
		/// </summary>
		public const string DG_SET_PULSE_WIDTH = "DG_SET_PULSE_WIDTH";
		public const string DG_GET_PULSE_WIDTH = "DG_GET_PULSE_WIDTH";
		public const string DG_SET_PULSE_DUTY = "DG_SET_PULSE_DUTY";
		public const string DG_GET_PULSE_DUTY = "DG_GET_PULSE_DUTY";
		public const string DG_SET_PULSE_RISE = "DG_SET_PULSE_RISE";
		public const string DG_GET_PULSE_RISE = "DG_GET_PULSE_RISE";
		public const string DG_SET_PULSE_FAIL = "DG_SET_PULSE_FAIL";
		public const string DG_GET_PULSE_FAIL = "DG_GET_PULSE_FAIL";

		/// <summary>
		/// Every sweep setter has a GET with the same suffix, covering the sweep itself and its
		/// type, scan, return, start and stop keep, step count, triggers, marker and start and stop
		/// frequencies.
		/// </summary>
		public const string DG_SET_SWEEP = "DG_SET_SWEEP";
		public const string DG_GET_SWEEP = "DG_GET_SWEEP";
		public const string DG_SET_SWEEP_TYPE = "DG_SET_SWEEP_TYPE";
		public const string DG_GET_SWEEP_TYPE = "DG_GET_SWEEP_TYPE";
		public const string DG_SET_SWEEP_SCAN = "DG_SET_SWEEP_SCAN";
		public const string DG_GET_SWEEP_SCAN = "DG_GET_SWEEP_SCAN";
		public const string DG_SET_SWEEP_RETURN = "DG_SET_SWEEP_RETURN";
		public const string DG_GET_SWEEP_RETURN = "DG_GET_SWEEP_RETURN";
		public const string DG_SET_SWEEP_STARTKEEP = "DG_SET_SWEEP_STARTKEEP";
		public const string DG_GET_SWEEP_STARTKEEP = "DG_GET_SWEEP_STARTKEEP";
		public const string DG_SET_SWEEP_STOPKEEP = "DG_SET_SWEEP_STOPKEEP";
		public const string DG_GET_SWEEP_STOPKEEP = "DG_GET_SWEEP_STOPKEEP";
		public const string DG_SET_SWEEP_STEPNUM = "DG_SET_SWEEP_STEPNUM";
		public const string DG_GET_SWEEP_STEPNUM = "DG_GET_SWEEP_STEPNUM";
		public const string DG_SET_SWEEP_TRIG_TYPE = "DG_SET_SWEEP_TRIG_TYPE";
		public const string DG_GET_SWEEP_TRIG_TYPE = "DG_GET_SWEEP_TRIG_TYPE";
		public const string DG_SET_SWEEP_TRIG_SOURCE = "DG_SET_SWEEP_TRIG_SOURCE";
		public const string DG_GET_SWEEP_TRIG_SOURCE = "DG_GET_SWEEP_TRIG_SOURCE";
		public const string DG_SET_SWEEP_OUTPUT_TRIG_TYPE = "DG_SET_SWEEP_OUTPUT_TRIG_TYPE";
		public const string DG_GET_SWEEP_OUTPUT_TRIG_TYPE = "DG_GET_SWEEP_OUTPUT_TRIG_TYPE";
		public const string DG_SET_SWEEP_MARKER = "DG_SET_SWEEP_MARKER";
		public const string DG_GET_SWEEP_MARKER = "DG_GET_SWEEP_MARKER";
		public const string DG_SET_SWEEP_MARKER_FREQ = "DG_SET_SWEEP_MARKER_FREQ";
		public const string DG_GET_SWEEP_MARKER_FREQ = "DG_GET_SWEEP_MARKER_FREQ";
		public const string DG_SET_SWEEP_START_FREQ = "DG_SET_SWEEP_START_FREQ";
		public const string DG_GET_SWEEP_START_FREQ = "DG_GET_SWEEP_START_FREQ";
		public const string DG_SET_SWEEP_STOP_FREQ = "DG_SET_SWEEP_STOP_FREQ";
		public const string DG_GET_SWEEP_STOP_FREQ = "DG_GET_SWEEP_STOP_FREQ";


		//锁定keypanel
		public const string DG_SET_KEYPANEL = "DG_SET_KEYPANEL";
		/// <summary>
		/// This reader has no SET partner here, and the keypanel lock above has no GET counterpart.
		/// </summary>
		public const string DG_GET_MEASUREALL = "DG_GET_MEASUREALL";


		#region 示波器

		/// <summary>
		/// Only a SET form exists for the function type; DS_MATH_FUNC_STATE and
		/// DS_MATH_GET_FUNC_STATE further down are a separate pair.
		/// </summary>
		public const string DS_MATH_SET_FUNC_Type = "DS_MATH_SET_FUNC_Type";

		/// <summary>
		/// Here the setter has no SET and the reader puts GET after MATH, whereas the FFT
		/// horizontal pairs below put GET after HOR.
		/// </summary>
		public const string DS_MATH_OPERATOR_Type = "DS_MATH_OPERATOR_Type";
		public const string DS_MATH_GET_OPERATOR_Type = "DS_MATH_GET_OPERATOR_Type";

		public const string DS_MATH_FFT_HOR_SCALE = "DS_MATH_FFT_HOR_SCALE";
		public const string DS_MATH_FFT_HOR_GET_SCALE = "DS_MATH_FFT_HOR_GET_SCALE";


		/// <summary>
		/// These are distinct values from DS_MATH_FFT_OFFSET and DS_MATH_FFT_GET_OFFSET, which are
		/// declared under the Offset comment.
		/// </summary>
		public const string DS_MATH_FFT_HOR_OFFSET = "DS_MATH_FFT_HOR_OFFSET";
		public const string DS_MATH_FFT_HOR_GET_OFFSET = "DS_MATH_FFT_HOR_GET_OFFSET";

		/// <summary>
		/// None of the seven names from DS_CLEAR_CMD to DS_RUNSTATE has a GET partner, and
		/// DS_CLEAR_CMD and DS_CLEAR are separate values.
		/// </summary>
		public const string DS_CLEAR_CMD = "DS_CLEAR_CMD";
		public const string DS_SCREEN = "DS_SCREEN";
		public const string DS_AUTO = "DS_AUTO";
		public const string DS_CLEAR = "DS_CLEAR";
		public const string DS_SINGEL = "DS_SINGEL";
		public const string DS_DEFAULT = "DS_DEFAULT";
		public const string DS_RUNSTATE = "DS_RUNSTATE";
		/// <summary>
		/// Channel and vertical entries pair a bare setter with a GET reader; GET comes right after
		/// DS for the channel and after VER for the vertical settings.
		/// </summary>
		public const string DS_CHAN = "DS_CHAN";
		public const string DS_GET_CHAN = "DS_GET_CHAN";
		public const string DS_VER_COUP = "DS_VER_COUP";
		public const string DS_VER_GET_COUP = "DS_VER_GET_COUP";
		public const string DS_VER_BW = "DS_VER_BW";
		public const string DS_VER_GET_BW = "DS_VER_GET_BW";
		/// <summary>
		/// DS_VER_PROBe here and DS_VER_PRObe further down differ only in letter case, as do their
		/// GET forms, so a case-insensitive comparison would treat each pair as one command.
		/// </summary>
		public const string DS_VER_PROBe = "DS_VER_PROBe";
		public const string DS_VER_GET_PROBe = "DS_VER_GET_PROBe";
		public const string DS_VER_IMP = "DS_VER_IMP";
		public const string DS_VER_GET_IMP = "DS_VER_GET_IMP";
		public const string DS_VER_INVert = "DS_VER_INVert";
		public const string DS_VER_GET_INVert = "DS_VER_GET_INVert";
		public const string DS_VER_SCALe = "DS_VER_SCALe";
		public const string DS_VER_GET_SCALe = "DS_VER_GET_SCALe";
		public const string DS_VER_OFFSET = "DS_VER_OFFSET";
		public const string DS_VER_GET_OFFSET = "DS_VER_GET_OFFSET";

		/// <summary>
		/// Readers put GET after HOR, the same place the vertical readers use after VER.
		/// </summary>
		public const string DS_HOR_SCALe = "DS_HOR_SCALe";
		public const string DS_HOR_OFFSET = "DS_HOR_OFFSET";
		public const string DS_HOR_GET_SCALe = "DS_HOR_GET_SCALe";
		public const string DS_HOR_GET_OFFSET = "DS_HOR_GET_OFFSET";



		/// <summary>
		/// Memory depth has a reader, but trigger edge, sweep and level have none;
		/// DS_TRIG_EDGE_SLOPE later is a separate value from DS_TRIG_EDGe.
		/// </summary>
		public const string DS_HOR_DEEP = "DS_HOR_DEEP";
		public const string DS_HOR_GET_DEEP = "DS_HOR_GET_DEEP";
		public const string DS_TRIG_EDGe = "DS_TRIG_EDGe";
		public const string DS_TRIG_SWEEP = "DS_TRIG_SWEEP";
		public const string DS_TRIG_LEVEL = "DS_TRIG_LEVEL";
		/// <summary>
		/// The waveform names carry neither SET nor GET, so the name alone does not show whether a
		/// value is written or read.
		/// </summary>
		public const string DS_WAVE_SOUR = "DS_WAVE_SOUR";
		public const string DS_WAVE_MODE = "DS_WAVE_MODE";
		public const string DS_WAVE_FORM = "DS_WAVE_FORM";
		public const string DS_WAVE_DATA = "DS_WAVE_DATA";
		public const string DS_WAVE_DATA_PARA = "DS_WAVE_DATA_PARA";

		/// <summary>
		/// Measurement names also come without SET or GET and are separate from the generic item
		/// entries DS_MEAS_SET_ITEM_TYPE and DS_MEAS_GET_ITEM_VALUE below.
		/// </summary>
		public const string DS_MEAS_FREQ = "DS_MEAS_FREQ";
		public const string DS_MEAS_VAMP = "DS_MEAS_VAMP";
		public const string DS_MEAS_DUTY = "DS_MEAS_DUTY";
		public const string DS_MEAS_PWIDTH = "DS_MEAS_PWIDTH";
		public const string DS_MEAS_NWIDTH = "DS_MEAS_NWIDTH";
		public const string DS_MEAS_RTIME = "DS_MEAS_RTIME";
		public const string DS_MEAS_FTIME = "DS_MEAS_FTIME";
		public const string DS_MEAS_VAVG = "DS_MEAS_VAVG";
		public const string DS_MEAS_MAX = "DS_MEAS_MAX";
		public const string DS_MEAS_MIN = "DS_MEAS_MIN";
		public const string DS_MEAS_VRMS = "DS_MEAS_VRMS";
		public const string DS_MEAS_VPP = "DS_MEAS_VPP";

		/// <summary>
		/// Here GET comes straight after DS, while the DS_UTLY_BRIGHTNESS pair puts it after UTLY;
		/// both sets exist as separate values.
		/// </summary>
		public const string DS_DISP_GBRIGHT = "DS_DISP_GBRIGHT";
		public const string DS_DISP_WBRIGHT = "DS_DISP_WBRIGHT";
		public const string DS_GET_DISP_GBRIGHT = "DS_GET_DISP_GBRIGHT";
		public const string DS_GET_DISP_WBRIGHT = "DS_GET_DISP_WBRIGHT";

		/// <summary>
		/// Delay uses four suffixes, U_U, D_D, U_D and D_U, which cover every pairing of the two
		/// letters: 2 × 2 = 4.
		/// </summary>
		public const string DS_MEAS_DELAY_U_U = "DS_MEAS_DELAY_U_U";
		public const string DS_MEAS_DELAY_D_D = "DS_MEAS_DELAY_D_D";
		public const string DS_MEAS_DELAY_U_D = "DS_MEAS_DELAY_U_D";
		public const string DS_MEAS_DELAY_D_U = "DS_MEAS_DELAY_D_U";

		/// <summary>
		/// Phase repeats the delay suffixes in the same order.
		/// </summary>
		public const string DS_MEAS_PHASE_U_U = "DS_MEAS_PHASE_U_U";
		public const string DS_MEAS_PHASE_D_D = "DS_MEAS_PHASE_D_D";
		public const string DS_MEAS_PHASE_U_D = "DS_MEAS_PHASE_U_D";
		public const string DS_MEAS_PHASE_D_U = "DS_MEAS_PHASE_D_U";


		/// <summary>
		/// This has no GET partner and is separate from the FFT source, window and scale entries
		/// below.
		/// </summary>
		public const string DS_MATH_FFT_PARA = "DS_MATH_FFT_PARA";

		/// <summary>
		/// Among these FFT entries only scale has a reader; source and window are setters only.
		/// </summary>
		public const string DS_MATH_FUNC_STATE = "DS_MATH_FUNC_STATE";
		public const string DS_MATH_GET_FUNC_STATE = "DS_MATH_GET_FUNC_STATE";
		public const string DS_MATH_FFT_SOURCE = "DS_MATH_FFT_SOURCE";
		public const string DS_MATH_FFT_WINDOW = "DS_MATH_FFT_WINDOW";
		public const string DS_MATH_FFT_SCALE = "DS_MATH_FFT_SCALE";
		public const string DS_MATH_FFT_GET_SCALE = "DS_MATH_FFT_GET_SCALE";

		/// <summary>
		/// The next blocks repeat one setting across five operations in a fixed order, ADD, SUB,
		/// MULT, DIV, LOGIC; for example, source B for division is DS_MATH_SOURCE_B_DIV.
		/// </summary>
		public const string DS_MATH_INVERT_ADD = "DS_MATH_INVERT_ADD";
		public const string DS_MATH_INVERT_SUB = "DS_MATH_INVERT_SUB";
		public const string DS_MATH_INVERT_MULT = "DS_MATH_INVERT_MULT";
		public const string DS_MATH_INVERT_DIV = "DS_MATH_INVERT_DIV";
		public const string DS_MATH_INVERT_LOGIC = "DS_MATH_INVERT_LOGIC";

		public const string DS_MATH_SOURCE_A_ADD = "DS_MATH_SOURCE_A_ADD";
		public const string DS_MATH_SOURCE_A_SUB = "DS_MATH_SOURCE_A_SUB";
		public const string DS_MATH_SOURCE_A_MULT = "DS_MATH_SOURCE_A_MULT";
		public const string DS_MATH_SOURCE_A_DIV = "DS_MATH_SOURCE_A_DIV";
		public const string DS_MATH_SOURCE_A_LOGIC = "DS_MATH_SOURCE_A_LOGIC";

		/// <summary>
		/// The A and B source blocks differ only in that letter, and each holds five setters with
		/// no readers.
		/// </summary>
		public const string DS_MATH_SOURCE_B_ADD = "DS_MATH_SOURCE_B_ADD";
		public const string DS_MATH_SOURCE_B_SUB = "DS_MATH_SOURCE_B_SUB";
		public const string DS_MATH_SOURCE_B_MULT = "DS_MATH_SOURCE_B_MULT";
		public const string DS_MATH_SOURCE_B_DIV = "DS_MATH_SOURCE_B_DIV";
		public const string DS_MATH_SOURCE_B_LOGIC = "DS_MATH_SOURCE_B_LOGIC";

		/// <summary>
		/// Scale setters put the operation last, but their readers put it before GET, so the reader
		/// for DS_MATH_SCALE_ADD is DS_MATH_ADD_GET_SCALE.
		/// </summary>
		public const string DS_MATH_SCALE_ADD = "DS_MATH_SCALE_ADD";
		public const string DS_MATH_SCALE_SUB = "DS_MATH_SCALE_SUB";
		public const string DS_MATH_SCALE_MULT = "DS_MATH_SCALE_MULT";
		public const string DS_MATH_SCALE_DIV = "DS_MATH_SCALE_DIV";
		public const string DS_MATH_SCALE_LOGIC = "DS_MATH_SCALE_LOGIC";


		//Offset
		public const string DS_MATH_FFT_OFFSET = "DS_MATH_FFT_OFFSET";
		/// <summary>
		/// Offset setters put the operation before OFFSET and include FFT, which gives six setters
		/// against five for scale.
		/// </summary>
		public const string DS_MATH_ADD_OFFSET = "DS_MATH_ADD_OFFSET";
		public const string DS_MATH_SUB_OFFSET = "DS_MATH_SUB_OFFSET";
		public const string DS_MATH_MULT_OFFSET = "DS_MATH_MULT_OFFSET";
		public const string DS_MATH_DIV_OFFSET = "DS_MATH_DIV_OFFSET";
		public const string DS_MATH_LOGIC_OFFSET = "DS_MATH_LOGIC_OFFSET";


		/// <summary>
		/// These five readers match the five scale setters; the FFT scale reader is
		/// DS_MATH_FFT_GET_SCALE, declared earlier.
		/// </summary>
		public const string DS_MATH_ADD_GET_SCALE = "DS_MATH_ADD_GET_SCALE";
		public const string DS_MATH_SUB_GET_SCALE = "DS_MATH_SUB_GET_SCALE";
		public const string DS_MATH_MULT_GET_SCALE = "DS_MATH_MULT_GET_SCALE";
		public const string DS_MATH_DIV_GET_SCALE = "DS_MATH_DIV_GET_SCALE";
		public const string DS_MATH_LOGIC_GET_SCALE = "DS_MATH_LOGIC_GET_SCALE";

		/// <summary>
		/// These six readers, FFT through LOGIC, match the six offset setters one for one, with GET
		/// inserted before OFFSET.
		/// </summary>
		public const string DS_MATH_FFT_GET_OFFSET = "DS_MATH_FFT_GET_OFFSET";
		public const string DS_MATH_ADD_GET_OFFSET = "DS_MATH_ADD_GET_OFFSET";
		public const string DS_MATH_SUB_GET_OFFSET = "DS_MATH_SUB_GET_OFFSET";
		public const string DS_MATH_MULT_GET_OFFSET = "DS_MATH_MULT_GET_OFFSET";
		public const string DS_MATH_DIV_GET_OFFSET = "DS_MATH_DIV_GET_OFFSET";
		public const string DS_MATH_LOGIC_GET_OFFSET = "DS_MATH_LOGIC_GET_OFFSET";

		/// <summary>
		/// VPTA and VPTB each have a reader below, but the logic type does not.
		/// </summary>
		public const string DS_MATH_TYPE_LOGIC = "DS_MATH_TYPE_LOGIC";
		public const string DS_MATH_VPTA_LOGIC = "DS_MATH_VPTA_LOGIC";
		public const string DS_MATH_VPTB_LOGIC = "DS_MATH_VPTB_LOGIC";

		public const string DS_MATH_GET_VPTA_LOGIC = "DS_MATH_GET_VPTA_LOGIC";
		public const string DS_MATH_GET_VPTB_LOGIC = "DS_MATH_GET_VPTB_LOGIC";

		public const string DS_GET_CHAN_PARA = "DS_GET_CHAN_PARA";

		/// <summary>
		/// Source and item type are only set, and units and value are only read; the snapshot pair
		/// below sets and clears rather than reads.
		/// </summary>
		public const string DS_MEAS_SET_SOURCE = "DS_MEAS_SET_SOURCE";
		public const string DS_MEAS_SET_ITEM_TYPE = "DS_MEAS_SET_ITEM_TYPE";
		public const string DS_MEAS_GET_ITEM_UNITS = "DS_MEAS_GET_ITEM_UNITS";
		public const string DS_MEAS_GET_ITEM_VALUE = "DS_MEAS_GET_ITEM_VALUE";
		
		/// <summary>
		/// This reader has no setter partner.
		/// </summary>
		public const string DS_GET_WAVE_RECODE_LEN = "DS_GET_WAVE_RECODE_LEN";

		public const string DS_MEAS_SNAPSHOT = "DS_MEAS_SNAPSHOT";
		public const string DS_MEAS_CLEAR_SNAPSHOT = "DS_MEAS_CLEAR_SNAPSHOT";

		/// <summary>
		/// Trigger type, mode and coupling pair each setter with a reader that puts GET after TRIG.
		/// </summary>
		public const string DS_TRIG_TYPE = "DS_TRIG_TYPE";
		public const string DS_TRIG_GET_TYPE = "DS_TRIG_GET_TYPE";
		public const string DS_TRIG_MODE = "DS_TRIG_MODE";
		public const string DS_TRIG_GET_MODE = "DS_TRIG_GET_MODE";
		public const string DS_TRIG_COUPLING = "DS_TRIG_COUPLING";
		public const string DS_TRIG_GET_COUPLING = "DS_TRIG_GET_COUPLING";
		/// <summary>
		/// These differ from DS_VER_PROBe and DS_VER_GET_PROBe above only in letter case; the
		/// current-probe pair that follows is another separate value.
		/// </summary>
		public const string DS_VER_PRObe = "DS_VER_PRObe";
		public const string DS_VER_GET_PRObe = "DS_VER_GET_PRObe";
		public const string DS_VER_CURRENTPROBe = "DS_VER_CURRENTPROBe";
		public const string DS_VER_GET_CURRENTPROBe = "DS_VER_GET_CURRENTPROBe";

		/// <summary>
		/// Holdoff, edge slope, pulse polarity and source each pair a setter with a TRIG_GET
		/// reader.
		/// </summary>
		public const string DS_TRIG_HOLDOFF = "DS_TRIG_HOLDOFF";
		public const string DS_TRIG_GET_HOLDOFF = "DS_TRIG_GET_HOLDOFF";
		public const string DS_TRIG_EDGE_SLOPE = "DS_TRIG_EDGE_SLOPE";
		public const string DS_TRIG_GET_EDGE_SLOPE = "DS_TRIG_GET_EDGE_SLOPE";
		public const string DS_TRIG_PULSE_POLARITY = "DS_TRIG_PULSE_POLARITY";
		public const string DS_TRIG_GET_PULSE_POLARITY = "DS_TRIG_GET_PULSE_POLARITY";
		public const string DS_TRIG_SOURCE = "DS_TRIG_SOURCE";
		public const string DS_TRIG_GET_SOURCE = "DS_TRIG_GET_SOURCE";

		/// <summary>
		/// Acquire state has no reader, while mode and average count do, with GET placed right
		/// after DS.
		/// </summary>
		public const string DS_ACQUIRE_STATE = "DS_ACQUIRE_STATE";
		public const string DS_ACQUIRE_MODE = "DS_ACQUIRE_MODE";
		public const string DS_GET_ACQUIRE_MODE = "DS_GET_ACQUIRE_MODE";
		public const string DS_ACQUIRE_AVG_NUM = "DS_ACQUIRE_AVG_NUM";
		public const string DS_GET_ACQUIRE_AVG_NUM = "DS_GET_ACQUIRE_AVG_NUM";

		/// <summary>
		/// Each UTLY setting pairs with a reader that puts GET after UTLY, covering language,
		/// display style, persistence, format and brightness.
		/// </summary>
		public const string DS_UTLY_LANGUAGE = "DS_UTLY_LANGUAGE";
		public const string DS_UTLY_GET_LANGUAGE = "DS_UTLY_GET_LANGUAGE";
		public const string DS_UTLY_DISP_STYLE = "DS_UTLY_DISP_STYLE";
		public const string DS_UTLY_GET_DISP_STYLE = "DS_UTLY_GET_DISP_STYLE";
		public const string DS_UTLY_DISP_PERSISTENCE = "DS_UTLY_DISP_PERSISTENCE";
		public const string DS_UTLY_GET_DISP_PERSISTENCE = "DS_UTLY_GET_DISP_PERSISTENCE";
		public const string DS_UTLY_DISP_FORMAT = "DS_UTLY_DISP_FORMAT";
		public const string DS_UTLY_GET_DISP_FORMAT = "DS_UTLY_GET_DISP_FORMAT";
		public const string DS_UTLY_BRIGHTNESS = "DS_UTLY_BRIGHTNESS";
		public const string DS_UTLY_GET_BRIGHTNESS = "DS_UTLY_GET_BRIGHTNESS";

		//锁定keypanel
		public const string DS_SET_KEYPANEL = "DS_SET_KEYPANEL";
		#endregion

		#region 电源

		/// <summary>
		/// Most power-supply setters carry no SET token, and readers join GET to the next word
		/// without an underscore, as in DP_GETPARA and DP_V_GETLIMITPARA.
		/// </summary>
		public const string DP_DEFAULT = "DP_DEFAULT";
		/// <summary>
		/// DP_DEFAULT and DP_OUTPUT have no reader; the entries below repeat with V and A after DP
		/// for each limit, limit-state and CONPARA setting.
		/// </summary>
		public const string DP_OUTPUT = "DP_OUTPUT";
		//设置当前通道
		public const string DP_CURRCHAN = "DP_CURRCHAN";
		//设置电源参数
		public const string DP_SETPARA = "DP_SETPARA";
		//获取电源参数
		public const string DP_GETPARA = "DP_GETPARA";

		//设置电压限制
		public const string DP_V_LIMITPARA = "DP_V_LIMITPARA";
		//获取电压限制
		public const string DP_V_GETLIMITPARA = "DP_V_GETLIMITPARA";
		//设置电流限制
		public const string DP_A_LIMITPARA = "DP_A_LIMITPARA";
		//获取电流限制
		public const string DP_A_GETLIMITPARA = "DP_A_GETLIMITPARA";
		//使能电压限制状态
		public const string DP_V_CONFLIMITPARA = "DP_V_CONFLIMITPARA";
		//使能电流限制状态
		public const string DP_A_CONFLIMITPARA = "DP_A_CONFLIMITPARA";
		//设置当前通道带载电压
		public const string DP_V_CONPARA = "DP_V_CONPARA";
		//设置当前通道带载电流
		public const string DP_A_CONPARA = "DP_A_CONPARA";
		#endregion
	}
}
