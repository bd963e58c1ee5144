/*
 * Builds the register map for a 16-channel device, keyed by two-digit hex address strings, and
 * sets which bits can be edited depending on who is logged in. The constructor calls
 * RegistRegisters. That method fills the inherited m_dicReg with one SingleRegister per address,
 * then calls SetBitEnabled, then stores the entry count in m_iTotalRegCnt. SetBitEnabled depends
 * on all entries already being present, because it looks registers up by key. The same flow holds
 * for the login check: the value of Define.LoginId at the time of that call decides whether
 * unnamed bit positions are switched off.
 */
using ADLib;
using UI_ANMG16_V1;

namespace UnitedUI
{
    /// <summary>
    /// Adds no fields of its own. All state lives in members inherited from RegisterCotrollerBase:
    /// the m_dicReg table and the m_iTotalRegCnt counter.
    /// </summary>
    class RegisterController : RegisterCotrollerBase
    {
        #region public methods

        /// <summary>
        /// Builds the table when the controller is created. The login is read once here, so the
        /// per-bit mask reflects the user who was logged in at construction time.
        /// </summary>
        public RegisterController() { RegistRegisters();}

        /// <summary>
        /// Each entry passes five arguments in the same order: the address string, which matches
        /// its own key; two flags; an empty string; and exactly eight bit names. Because of this,
        /// every register is treated as one byte.
        /// </summary>
        public override void RegistRegisters()
        {
            // Across this table the names are listed with their _7 suffix at index 0 down to _0 at
            // index 7. An empty string marks a position that has no name.
            m_dicReg["01"] = new SingleRegister("01", false, false, "", new string[] { "CH8_EN", "CH7_EN", "CH6_EN", "CH5_EN", "CH4_EN", "CH3_EN", "CH2_EN", "CH1_EN" });
            // Indices 4 to 6 are unnamed, and CH9_EN is at index 7. The channel numbering
            // therefore jumps over those positions. SetBitEnabled gives this register the mask
            // true,true,true,true,false,false,false,true to match.
            m_dicReg["02"] = new SingleRegister("02", false, false, "", new string[] { "CH13_EN", "CH12_EN", "CH11_EN", "CH10_EN", "", "", "", "CH9_EN" });
            // Only the lowest three positions are named, which completes channels 14 to 16.
            // Together with registers 01 and 02, this covers CH1_EN through CH16_EN.
            m_dicReg["03"] = new SingleRegister("03", false, false, "", new string[] { "", "", "", "", "", "CH16_EN", "CH15_EN", "CH14_EN" });
            // This is the last of four consecutive entries at the start of the table whose second
            // flag is false. From register 05 onward the flag is true, except for the blocks noted
            // below.
            m_dicReg["04"] = new SingleRegister("04", false, false, "", new string[] { "I2C_ID_6", "I2C_ID_5", "I2C_ID_4", "I2C_ID_3", "I2C_ID_2", "I2C_ID_1", "I2C_ID_0", "WR_BIT" });
            // Unnamed slots appear at indices 2, 3 and 7. The named bits are not contiguous, so
            // the mask set for non-admin users alternates accordingly.
            m_dicReg["05"] = new SingleRegister("05", true, false, "", new string[] { "DC_DIFF", "SEN_TUNE_EN", "", "", "MICOM_SLEEP", "MFM_2ND_OPT_1", "MFM_2ND_OPT_0", "" });
            // From here to register 0C, each byte holds two 4-bit fields, one per pair of MFM
            // groups. The higher-numbered pair sits in indices 0 to 3.
            m_dicReg["06"] = new SingleRegister("06", true, false, "", new string[] { "MFM_03_04_3", "MFM_03_04_2", "MFM_03_04_1", "MFM_03_04_0", "MFM_01_02_3", "MFM_01_02_2", "MFM_01_02_1", "MFM_01_02_0" });
            m_dicReg["07"] = new SingleRegister("07", true, false, "", new string[] { "MFM_07_08_3", "MFM_07_08_2", "MFM_07_08_1", "MFM_07_08_0", "MFM_05_06_3", "MFM_05_06_2", "MFM_05_06_1", "MFM_05_06_0" });
            m_dicReg["08"] = new SingleRegister("08", true, false, "", new string[] { "MFM_11_12_3", "MFM_11_12_2", "MFM_11_12_1", "MFM_11_12_0", "MFM_09_10_3", "MFM_09_10_2", "MFM_09_10_1", "MFM_09_10_0" });
            m_dicReg["09"] = new SingleRegister("09", true, false, "", new string[] { "MFM_15_16_3", "MFM_15_16_2", "MFM_15_16_1", "MFM_15_16_0", "MFM_13_14_3", "MFM_13_14_2", "MFM_13_14_1", "MFM_13_14_0" });
            m_dicReg["0A"] = new SingleRegister("0A", true, false, "", new string[] { "MFM_19_20_3", "MFM_19_20_2", "MFM_19_20_1", "MFM_19_20_0", "MFM_17_18_3", "MFM_17_18_2", "MFM_17_18_1", "MFM_17_18_0" });
            m_dicReg["0B"] = new SingleRegister("0B", true, false, "", new string[] { "MFM_23_24_3", "MFM_23_24_2", "MFM_23_24_1", "MFM_23_24_0", "MFM_21_22_3", "MFM_21_22_2", "MFM_21_22_1", "MFM_21_22_0" });
            // Only the lower four positions carry names. This register ends the MFM pair sequence
            // at groups 25 and 26.
            m_dicReg["0C"] = new SingleRegister("0C", true, false, "", new string[] { "", "", "", "", "MFM_25_26_3", "MFM_25_26_2", "MFM_25_26_1", "MFM_25_26_0" });
            m_dicReg["0D"] = new SingleRegister("0D", true, false, "", new string[] { "LERR_PER_7", "LERR_PER_6", "LERR_PER_5", "LERR_PER_4", "LERR_PER_3", "LERR_PER_2", "LERR_PER_1", "LERR_PER_0" });
            m_dicReg["0E"] = new SingleRegister("0E", true, false, "", new string[] { "CUT_PER_7", "CUT_PER_6", "CUT_PER_5", "CUT_PER_4", "CUT_PER_3", "CUT_PER_2", "CUT_PER_1", "CUT_PER_0" });
            m_dicReg["0F"] = new SingleRegister("0F", true, false, "", new string[] { "HERR_PER_7", "HERR_PER_6", "HERR_PER_5", "HERR_PER_4", "HERR_PER_3", "HERR_PER_2", "HERR_PER_1", "HERR_PER_0" });
            // Splits one byte into two 4-bit counters. Index 0 to 3 holds the HERR_CNT bits and
            // index 4 to 7 holds the LERR_CNT bits.
            m_dicReg["10"] = new SingleRegister("10", true, false, "", new string[] { "HERR_CNT_3", "HERR_CNT_2", "HERR_CNT_1", "HERR_CNT_0", "LERR_CNT_3", "LERR_CNT_2", "LERR_CNT_1", "LERR_CNT_0" });
            m_dicReg["11"] = new SingleRegister("11", true, false, "", new string[] { "LOW_FILTER_3", "LOW_FILTER_2", "LOW_FILTER_1", "LOW_FILTER_0", "TOUCH_CNT_3", "TOUCH_CNT_2", "TOUCH_CNT_1", "TOUCH_CNT_0" });
            m_dicReg["12"] = new SingleRegister("12", true, false, "", new string[] { "CUT_CNT_3", "CUT_CNT_2", "CUT_CNT_1", "CUT_CNT_0", "DOWN_CNT_3", "DOWN_CNT_2", "DOWN_CNT_1", "DOWN_CNT_0" });
            m_dicReg["13"] = new SingleRegister("13", true, false, "", new string[] { "", "", "", "", "MFM_UP_CNT_3", "MFM_UP_CNT_2", "MFM_UP_CNT_1", "MFM_UP_CNT_0" });
            // Only the low five positions are named, as a five-bit field. The same layout is used
            // by registers 15 and 16, which is why their non-admin masks are identical.
            m_dicReg["14"] = new SingleRegister("14", true, false, "", new string[] { "", "", "", "CUT_CNT_CH_CNT_4", "CUT_CNT_CH_CNT_3", "CUT_CNT_CH_CNT_2", "CUT_CNT_CH_CNT_1", "CUT_CNT_CH_CNT_0" });
            m_dicReg["15"] = new SingleRegister("15", true, false, "", new string[] { "", "", "", "DOWN_CH_CNT_4", "DOWN_CH_CNT_3", "DOWN_CH_CNT_2", "DOWN_CH_CNT_1", "DOWN_CH_CNT_0" });
            m_dicReg["16"] = new SingleRegister("16", true, false, "", new string[] { "", "", "", "MFM_UP_CH_CNT_4", "MFM_UP_CH_CNT_3", "MFM_UP_CH_CNT_2", "MFM_UP_CH_CNT_1", "MFM_UP_CH_CNT_0" });
            m_dicReg["17"] = new SingleRegister("17", true, false, "", new string[] { "UP_HOLD_CNT_7", "UP_HOLD_CNT_6", "UP_HOLD_CNT_5", "UP_HOLD_CNT_4", "UP_HOLD_CNT_3", "UP_HOLD_CNT_2", "UP_HOLD_CNT_1", "UP_HOLD_CNT_0" });
            m_dicReg["18"] = new SingleRegister("18", true, false, "", new string[] { "CS_FILTER_3", "CS_FILTER_2", "CS_FILTER_1", "CS_FILTER_0", "CS_TOUCH_CNT_3", "CS_TOUCH_CNT_2", "CS_TOUCH_CNT_1", "CS_TOUCH_CNT_0" });
            m_dicReg["19"] = new SingleRegister("19", true, false, "", new string[] { "MFM_SEL", "RF_EXP_TIME_FAST", "CS_FILTER_MODE_OPT", "CS_FILTER_EN", "CUT_CAL_HTIME_3", "CUT_CAL_HTIME_2", "CUT_CAL_HTIME_1", "CUT_CAL_HTIME_0" });
            m_dicReg["1A"] = new SingleRegister("1A", true, false, "", new string[] { "SEN_SCHEME_SEL", "SYS_SCHEME_SEL", "MAX_PER_EN", "INIT_BF_CAL_DIS", "INIT_BF_UP_1", "INIT_BF_UP_0", "INIT_BF_DOWN_1", "INIT_BF_DOWN_0" });
            m_dicReg["1B"] = new SingleRegister("1B", true, false, "", new string[] { "MAX_PERCENT_7", "MAX_PERCENT_6", "MAX_PERCENT_5", "MAX_PERCENT_4", "MAX_PERCENT_3", "MAX_PERCENT_2", "MAX_PERCENT_1", "MAX_PERCENT_0" });
            m_dicReg["1C"] = new SingleRegister("1C", true, false, "", new string[] { "SEN_CLR_EN_1", "SEN_CLR_EN_0", "COUNT_LIMIT_EN", "SEN_DUTY_SET_EN", "SEN_INIT_OPT", "FAST_BS_OPT_1", "FAST_BS_OPT_0", "FAST_BS_EN" });
            // The third constructor flag is true only in the run from here to register 28. Every
            // entry outside that run passes false.
            m_dicReg["1D"] = new SingleRegister("1D", true, true, "", new string[] { "SENSE_FDUTY_3", "SENSE_FDUTY_2", "SENSE_FDUTY_1", "SENSE_FDUTY_0", "DUMMY_FDUTY_3", "DUMMY_FDUTY_2", "DUMMY_FDUTY_1", "DUMMY_FDUTY_0" });
            m_dicReg["1E"] = new SingleRegister("1E", true, true, "", new string[] { "", "", "", "", "CS0_FDUTY_3", "CS0_FDUTY_2", "CS0_FDUTY_1", "CS0_FDUTY_0" });
            m_dicReg["1F"] = new SingleRegister("1F", true, true, "", new string[] { "CS2_FDUTY_3", "CS2_FDUTY_2", "CS2_FDUTY_1", "CS2_FDUTY_0", "CS1_FDUTY_3", "CS1_FDUTY_2", "CS1_FDUTY_1", "CS1_FDUTY_0" });
            m_dicReg["20"] = new SingleRegister("20", true, true, "", new string[] { "CS4_FDUTY_3", "CS4_FDUTY_2", "CS4_FDUTY_1", "CS4_FDUTY_0", "CS3_FDUTY_3", "CS3_FDUTY_2", "CS3_FDUTY_1", "CS3_FDUTY_0" });
            m_dicReg["21"] = new SingleRegister("21", true, true, "", new string[] { "CS6_FDUTY_3", "CS6_FDUTY_2", "CS6_FDUTY_1", "CS6_FDUTY_0", "CS5_FDUTY_3", "CS5_FDUTY_2", "CS5_FDUTY_1", "CS5_FDUTY_0" });
            m_dicReg["22"] = new SingleRegister("22", true, true, "", new string[] { "CS8_FDUTY_3", "CS8_FDUTY_2", "CS8_FDUTY_1", "CS8_FDUTY_0", "CS7_FDUTY_3", "CS7_FDUTY_2", "CS7_FDUTY_1", "CS7_FDUTY_0" });
            // Only the lower four bits are named. This register holds the duty field for CS9
            // alone.
            m_dicReg["23"] = new SingleRegister("23", true, true, "", new string[] { "", "", "", "", "CS9_FDUTY_3", "CS9_FDUTY_2", "CS9_FDUTY_1", "CS9_FDUTY_0" });
            // No key 24 is created, so the address sequence has a gap between 23 and 25. A lookup
            // of "24" in m_dicReg will not find an entry.
            m_dicReg["25"] = new SingleRegister("25", true, true, "", new string[] { "CS11_FDUTY_3", "CS11_FDUTY_2", "CS11_FDUTY_1", "CS11_FDUTY_0", "CS10_FDUTY_3", "CS10_FDUTY_2", "CS10_FDUTY_1", "CS10_FDUTY_0" });
            m_dicReg["26"] = new SingleRegister("26", true, true, "", new string[] { "CS13_FDUTY_3", "CS13_FDUTY_2", "CS13_FDUTY_1", "CS13_FDUTY_0", "CS12_FDUTY_3", "CS12_FDUTY_2", "CS12_FDUTY_1", "CS12_FDUTY_0" });
            m_dicReg["27"] = new SingleRegister("27", true, true, "", new string[] { "CS15_FDUTY_3", "CS15_FDUTY_2", "CS15_FDUTY_1", "CS15_FDUTY_0", "CS14_FDUTY_3", "CS14_FDUTY_2", "CS14_FDUTY_1", "CS14_FDUTY_0" });
            m_dicReg["28"] = new SingleRegister("28", true, true, "", new string[] { "", "", "", "", "CS16_FDUTY_3", "CS16_FDUTY_2", "CS16_FDUTY_1", "CS16_FDUTY_0" });
            m_dicReg["29"] = new SingleRegister("29", true, false, "", new string[] { "MFM_DUTY_SEL_1", "MFM_DUTY_SEL_0", "BS_TIME_SEL_1", "BS_TIME_SEL_0", "FAST_SEL_3", "FAST_SEL_2", "FAST_SEL_1", "FAST_SEL_0" });
            // The second flag is false here, but true for the neighbours 29 and 2B. The pattern of
            // flags therefore does not follow address order.
            m_dicReg["2A"] = new SingleRegister("2A", false, false, "", new string[] { "INIT_CAL_OPT_2", "INIT_CAL_OPT_1", "INIT_CAL_OPT_0", "STS_CLR_EN", "CLK_SEL_1", "CLK_SEL_0", "RB_SEL_1", "RB_SEL_0" });
            m_dicReg["2B"] = new SingleRegister("2B", true, false, "", new string[] { "SEN_FAST_OPT", "RF_EXP_TIME_6", "RF_EXP_TIME_5", "RF_EXP_TIME_4", "RF_EXP_TIME_3", "RF_EXP_TIME_2", "RF_EXP_TIME_1", "RF_EXP_TIME_0" });
            // Registers 2C through 30 all pass false for the second flag.
            m_dicReg["2C"] = new SingleRegister("2C", false, false, "", new string[] { "RESP_OFF_CTRL_2", "RESP_OFF_CTRL_1", "RESP_OFF_CTRL_0", "RESP_CTRL_2", "RESP_CTRL_1", "RESP_CTRL_0", "BF_MODE", "SOFTWARE_RST" });
            m_dicReg["2D"] = new SingleRegister("2D", false, false, "", new string[] { "STATE_CNT_2", "STATE_CNT_1", "STATE_CNT_0", "CAL_PRE_SCALER_4", "CAL_PRE_SCALER_3", "CAL_PRE_SCALER_2", "CAL_PRE_SCALER_1", "CAL_PRE_SCALER_0" });
            m_dicReg["2E"] = new SingleRegister("2E", false, false, "", new string[] { "IMP_SEL", "SIN_MULTI_MODE", "CAL_HOLD_TIME_3", "CAL_HOLD_TIME_2", "CAL_HOLD_TIME_1", "CAL_HOLD_TIME_0", "PRESCALE_CLR", "CLK_OFF" });
            m_dicReg["2F"] = new SingleRegister("2F", false, false, "", new string[] { "RND_BF_UP_1", "RND_BF_UP_0", "RND_BF_DOWN_1", "RND_BF_DOWN_0", "SEN_BF_UP_1", "SEN_BF_UP_0", "SEN_BF_DOWN_1", "SEN_BF_DOWN_0" });
            m_dicReg["30"] = new SingleRegister("30", false, false, "", new string[] { "RND_BS_UP_1", "RND_BS_UP_0", "RND_BS_DOWN_1", "RND_BS_DOWN_0", "SEN_BS_UP_1", "SEN_BS_UP_0", "SEN_BS_DOWN_1", "SEN_BS_DOWN_0" });
            m_dicReg["31"] = new SingleRegister("31", true, false, "", new string[] { "SSTVT_LOOP_7", "SSTVT_LOOP_6", "SSTVT_LOOP_5", "SSTVT_LOOP_4", "SSTVT_LOOP_3", "SSTVT_LOOP_2", "SSTVT_LOOP_1", "SSTVT_LOOP_0" });
            m_dicReg["32"] = new SingleRegister("32", true, false, "", new string[] { "TUNE_SIGN", "TUNED_SSTVT_6", "TUNED_SSTVT_5", "TUNED_SSTVT_4", "TUNED_SSTVT_3", "TUNED_SSTVT_2", "TUNED_SSTVT_1", "TUNED_SSTVT_0" });
            // Starts a run of sixteen single-byte SSTVT registers, SSTVT01 to SSTVT16. All of them
            // pass false for both flags, and each has all eight bits named.
            m_dicReg["33"] = new SingleRegister("33", false, false, "", new string[] { "SSTVT01_7", "SSTVT01_6", "SSTVT01_5", "SSTVT01_4", "SSTVT01_3", "SSTVT01_2", "SSTVT01_1", "SSTVT01_0" });
            m_dicReg["34"] = new SingleRegister("34", false, false, "", new string[] { "SSTVT02_7", "SSTVT02_6", "SSTVT02_5", "SSTVT02_4", "SSTVT02_3", "SSTVT02_2", "SSTVT02_1", "SSTVT02_0" });
            m_dicReg["35"] = new SingleRegister("35", false, false, "", new string[] { "SSTVT03_7", "SSTVT03_6", "SSTVT03_5", "SSTVT03_4", "SSTVT03_3", "SSTVT03_2", "SSTVT03_1", "SSTVT03_0" });
            m_dicReg["36"] = new SingleRegister("36", false, false, "", new string[] { "SSTVT04_7", "SSTVT04_6", "SSTVT04_5", "SSTVT04_4", "SSTVT04_3", "SSTVT04_2", "SSTVT04_1", "SSTVT04_0" });
            m_dicReg["37"] = new SingleRegister("37", false, false, "", new string[] { "SSTVT05_7", "SSTVT05_6", "SSTVT05_5", "SSTVT05_4", "SSTVT05_3", "SSTVT05_2", "SSTVT05_1", "SSTVT05_0" });
            m_dicReg["38"] = new SingleRegister("38", false, false, "", new string[] { "SSTVT06_7", "SSTVT06_6", "SSTVT06_5", "SSTVT06_4", "SSTVT06_3", "SSTVT06_2", "SSTVT06_1", "SSTVT06_0" });
            m_dicReg["39"] = new SingleRegister("39", false, false, "", new string[] { "SSTVT07_7", "SSTVT07_6", "SSTVT07_5", "SSTVT07_4", "SSTVT07_3", "SSTVT07_2", "SSTVT07_1", "SSTVT07_0" });
            m_dicReg["3A"] = new SingleRegister("3A", false, false, "", new string[] { "SSTVT08_7", "SSTVT08_6", "SSTVT08_5", "SSTVT08_4", "SSTVT08_3", "SSTVT08_2", "SSTVT08_1", "SSTVT08_0" });
            m_dicReg["3B"] = new SingleRegister("3B", false, false, "", new string[] { "SSTVT09_7", "SSTVT09_6", "SSTVT09_5", "SSTVT09_4", "SSTVT09_3", "SSTVT09_2", "SSTVT09_1", "SSTVT09_0" });
            // SSTVT10 is at key 3F, so keys 3C, 3D and 3E are never created.
            m_dicReg["3F"] = new SingleRegister("3F", false, false, "", new string[] { "SSTVT10_7", "SSTVT10_6", "SSTVT10_5", "SSTVT10_4", "SSTVT10_3", "SSTVT10_2", "SSTVT10_1", "SSTVT10_0" });
            m_dicReg["40"] = new SingleRegister("40", false, false, "", new string[] { "SSTVT11_7", "SSTVT11_6", "SSTVT11_5", "SSTVT11_4", "SSTVT11_3", "SSTVT11_2", "SSTVT11_1", "SSTVT11_0" });
            m_dicReg["41"] = new SingleRegister("41", false, false, "", new string[] { "SSTVT12_7", "SSTVT12_6", "SSTVT12_5", "SSTVT12_4", "SSTVT12_3", "SSTVT12_2", "SSTVT12_1", "SSTVT12_0" });
            m_dicReg["42"] = new SingleRegister("42", false, false, "", new string[] { "SSTVT13_7", "SSTVT13_6", "SSTVT13_5", "SSTVT13_4", "SSTVT13_3", "SSTVT13_2", "SSTVT13_1", "SSTVT13_0" });
            m_dicReg["43"] = new SingleRegister("43", false, false, "", new string[] { "SSTVT14_7", "SSTVT14_6", "SSTVT14_5", "SSTVT14_4", "SSTVT14_3", "SSTVT14_2", "SSTVT14_1", "SSTVT14_0" });
            m_dicReg["44"] = new SingleRegister("44", false, false, "", new string[] { "SSTVT15_7", "SSTVT15_6", "SSTVT15_5", "SSTVT15_4", "SSTVT15_3", "SSTVT15_2", "SSTVT15_1", "SSTVT15_0" });
            m_dicReg["45"] = new SingleRegister("45", false, false, "", new string[] { "SSTVT16_7", "SSTVT16_6", "SSTVT16_5", "SSTVT16_4", "SSTVT16_3", "SSTVT16_2", "SSTVT16_1", "SSTVT16_0" });
            // Key 46 is skipped. The table therefore resumes at 47 after the last SSTVT register
            // at 45.
            m_dicReg["47"] = new SingleRegister("47", true, false, "", new string[] { "WP_HOLD_7", "WP_HOLD_6", "WP_HOLD_5", "WP_HOLD_4", "WP_HOLD_3", "WP_HOLD_2", "WP_HOLD_1", "WP_HOLD_0" });
            // Holds two 3-bit fields in the low six positions, with the top two unnamed. The
            // matching mask disables indices 0 and 1.
            m_dicReg["48"] = new SingleRegister("48", true, false, "", new string[] { "", "", "WP_RTC_OFF_2", "WP_RTC_OFF_1", "WP_RTC_OFF_0", "WP_RTC_ON_2", "WP_RTC_ON_1", "WP_RTC_ON_0" });
            m_dicReg["49"] = new SingleRegister("49", true, false, "", new string[] { "WP_CS02_3", "WP_CS02_2", "WP_CS02_1", "WP_CS02_0", "WP_CS01_3", "WP_CS01_2", "WP_CS01_1", "WP_CS01_0" });
            m_dicReg["4A"] = new SingleRegister("4A", true, false, "", new string[] { "WP_CS04_3", "WP_CS04_2", "WP_CS04_1", "WP_CS04_0", "WP_CS03_3", "WP_CS03_2", "WP_CS03_1", "WP_CS03_0" });
            m_dicReg["4B"] = new SingleRegister("4B", true, false, "", new string[] { "WP_CS06_3", "WP_CS06_2", "WP_CS06_1", "WP_CS06_0", "WP_CS05_3", "WP_CS05_2", "WP_CS05_1", "WP_CS05_0" });
            m_dicReg["4C"] = new SingleRegister("4C", true, false, "", new string[] { "WP_CS08_3", "WP_CS08_2", "WP_CS08_1", "WP_CS08_0", "WP_CS07_3", "WP_CS07_2", "WP_CS07_1", "WP_CS07_0" });
            // Only the lower four bits are named, carrying WP_CS09. Key 4E is skipped next, so
            // WP_CS10 and WP_CS11 share register 4F.
            m_dicReg["4D"] = new SingleRegister("4D", true, false, "", new string[] { "", "", "", "", "WP_CS09_3", "WP_CS09_2", "WP_CS09_1", "WP_CS09_0" });
            m_dicReg["4F"] = new SingleRegister("4F", true, false, "", new string[] { "WP_CS11_3", "WP_CS11_2", "WP_CS11_1", "WP_CS11_0", "WP_CS10_3", "WP_CS10_2", "WP_CS10_1", "WP_CS10_0" });
            m_dicReg["50"] = new SingleRegister("50", true, false, "", new string[] { "WP_CS13_3", "WP_CS13_2", "WP_CS13_1", "WP_CS13_0", "WP_CS12_3", "WP_CS12_2", "WP_CS12_1", "WP_CS12_0" });
            m_dicReg["51"] = new SingleRegister("51", true, false, "", new string[] { "WP_CS15_3", "WP_CS15_2", "WP_CS15_1", "WP_CS15_0", "WP_CS14_3", "WP_CS14_2", "WP_CS14_1", "WP_CS14_0" });
            m_dicReg["52"] = new SingleRegister("52", true, false, "", new string[] { "", "", "", "", "WP_CS16_3", "WP_CS16_2", "WP_CS16_1", "WP_CS16_0" });
            m_dicReg["53"] = new SingleRegister("53", true, false, "", new string[] { "", "", "", "", "I2C_WOFF", "I2C_CON_2", "I2C_CON_1", "I2C_CON_0" });
            // Index 4 is unnamed, between two groups of three named bits. The mask set later keeps
            // only that single position disabled.
            m_dicReg["54"] = new SingleRegister("54", true, false, "", new string[] { "FTCR23_START_OPT", "FTCS_PCNT_RESOL_OPT_2", "FTCS_PCNT_RESOL_OPT_1", "FTCS_PCNT_RESOL_OPT_0", "", "FTRND_PCNT_RESOL_OPT_2", "FTRND_PCNT_RESOL_OPT_1", "FTRND_PCNT_RESOL_OPT_0" });
            m_dicReg["55"] = new SingleRegister("55", true, false, "", new string[] { "FTCR3_MODE_OPT", "FTCR2_MODE_OPT", "FTCR1_MODE_OPT", "FTTPR_MODE_OPT", "FTCR3_START_OPT", "FTCR2_START_OPT", "FTCR1_START_OPT", "FTTPR_START_OPT" });
            m_dicReg["56"] = new SingleRegister("56", true, false, "", new string[] { "FTCS_PCNT_MIN_OPT_7", "FTCS_PCNT_MIN_OPT_6", "FTCS_PCNT_MIN_OPT_5", "FTCS_PCNT_MIN_OPT_4", "FTCS_PCNT_MIN_OPT_3", "FTCS_PCNT_MIN_OPT_2", "FTCS_PCNT_MIN_OPT_1", "FTCS_PCNT_MIN_OPT_0" });
            m_dicReg["57"] = new SingleRegister("57", true, false, "", new string[] { "FTCS_PCNT_MAX_OPT_7", "FTCS_PCNT_MAX_OPT_6", "FTCS_PCNT_MAX_OPT_5", "FTCS_PCNT_MAX_OPT_4", "FTCS_PCNT_MAX_OPT_3", "FTCS_PCNT_MAX_OPT_2", "FTCS_PCNT_MAX_OPT_1", "FTCS_PCNT_MAX_OPT_0" });
            m_dicReg["58"] = new SingleRegister("58", true, false, "", new string[] { "FTRND_PCNT_MIN_OPT_7", "FTRND_PCNT_MIN_OPT_6", "FTRND_PCNT_MIN_OPT_5", "FTRND_PCNT_MIN_OPT_4", "FTRND_PCNT_MIN_OPT_3", "FTRND_PCNT_MIN_OPT_2", "FTRND_PCNT_MIN_OPT_1", "FTRND_PCNT_MIN_OPT_0" });
            m_dicReg["59"] = new SingleRegister("59", true, false, "", new string[] { "FTRND_PCNT_MAX_OPT_7", "FTRND_PCNT_MAX_OPT_6", "FTRND_PCNT_MAX_OPT_5", "FTRND_PCNT_MAX_OPT_4", "FTRND_PCNT_MAX_OPT_3", "FTRND_PCNT_MAX_OPT_2", "FTRND_PCNT_MAX_OPT_1", "FTRND_PCNT_MAX_OPT_0" });
            m_dicReg["5A"] = new SingleRegister("5A", true, false, "", new string[] { "FT_STATE_2", "FT_STATE_1", "FT_STATE_0", "FTCR23_RESULT_BIT", "FTCR3_RESULT_BIT", "FTCR2_RESULT_BIT", "FTCR1_RESULT_BIT", "FTTPR_RESULT_BIT" });
            m_dicReg["5B"] = new SingleRegister("5B", true, false, "", new string[] { "UPDN_0_CHECK", "UP_TEST_STS", "DOWN_TEST_STS", "S_BS_TEST", "RAM_CHK_END", "TCLK_OUT_EN", "JITTER_TEST_START", "RAM_CHK_START" });
            m_dicReg["5C"] = new SingleRegister("5C", true, false, "", new string[] { "", "", "", "BMODE_1", "BMODE_0", "BIST3_START", "BIST2_START", "BIST1_START" });
            // The name RAM_CHK_END also appears at index 3 of register 5B. A name lookup across
            // registers would therefore match two entries, unless the lookup also uses the
            // address.
            m_dicReg["5D"] = new SingleRegister("5D", true, false, "", new string[] { "BIST3_0_CHECK", "RAM_PF_1", "RAM_PF_0", "RAM_CHK_END", "BIST_DONE", "BIST3_RESULT", "BIST2_RESULT", "BIST1_RESULT" });
            m_dicReg["5E"] = new SingleRegister("5E", true, false, "", new string[] { "JITT_NUM_7", "JITT_NUM_6", "JITT_NUM_5", "JITT_NUM_4", "JITT_NUM_3", "JITT_NUM_2", "JITT_NUM_1", "JITT_NUM_0" });
            // Only indices 6 and 7 are named. This register supplies two more bits, JITT_NUM_9 and
            // JITT_NUM_8, beyond register 5E, giving a ten-bit value split across two addresses.
            m_dicReg["5F"] = new SingleRegister("5F", true, false, "", new string[] { "", "", "", "", "", "", "JITT_NUM_9", "JITT_NUM_8" });

            // Must run after every assignment above. SetBitEnabled reads m_dicReg by key, and a
            // key not yet added would not be found.
            SetBitEnabled();
            // Records how many entries exist, not the highest address. Keys run from 01 to 5F,
            // which is 95 possible addresses. Six of them are missing: 24, 3C, 3D, 3E, 46 and 4E.
            // That leaves 89 entries, so the count is 89.
            m_iTotalRegCnt = m_dicReg.Count;
        }
        /// <summary>
        /// Sets a per-bit mask on exactly the registers whose name arrays contain empty strings.
        /// Each false falls on an unnamed position and each true on a named one. Checked entry by
        /// entry, every register in the table with an empty name appears in this list, and no
        /// register without one does.
        /// </summary>
        public override void SetBitEnabled()
        {
            // For the Admin login this block is skipped, and BitEnabled is not assigned at all.
            // Those registers keep whatever BitEnabled value their SingleRegister objects already
            // carry, and no mask is set here to match the empty names.
            if (Define.LoginId != Define.LoginIds.Admin)
            {
                // Each array has eight entries in the same index order as the names, with index 0
                // matching the _7 or highest-named position. A new register with unnamed bits
                // needs a matching line here, or non-admin users get no mask set for it by this
                // method.
                m_dicReg["02"].BitEnabled = new bool[] { true, true, true, true, false, false, false, true };
                m_dicReg["03"].BitEnabled = new bool[] { false, false, false, false, false, true, true, true };
                // Example: the names are DC_DIFF, SEN_TUNE_EN, "", "", MICOM_SLEEP, MFM_2ND_OPT_1,
                // MFM_2ND_OPT_0, "". Mapping empty to false gives
                // true,true,false,false,true,true,true,false, which is exactly this array.
                m_dicReg["05"].BitEnabled = new bool[] { true, true, false, false, true, true, true, false };
                m_dicReg["0C"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["13"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                // Registers 14, 15 and 16 have the same five-bit layout. They get the same mask,
                // with the top three positions disabled.
                m_dicReg["14"].BitEnabled = new bool[] { false, false, false, true, true, true, true, true };
                m_dicReg["15"].BitEnabled = new bool[] { false, false, false, true, true, true, true, true };
                m_dicReg["16"].BitEnabled = new bool[] { false, false, false, true, true, true, true, true };
                m_dicReg["1E"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["23"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["28"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["48"].BitEnabled = new bool[] { false, false, true, true, true, true, true, true };
                m_dicReg["4D"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["52"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                m_dicReg["53"].BitEnabled = new bool[] { false, false, false, false, true, true, true, true };
                // Only index 4 is false. This matches the single unnamed slot in register 54,
                // between its two three-bit groups.
                m_dicReg["54"].BitEnabled = new bool[] { true, true, true, true, false, true, true, true };
                m_dicReg["5C"].BitEnabled = new bool[] { false, false, false, true, true, true, true, true };
                // Leaves just indices 6 and 7 enabled, which match JITT_NUM_9 and JITT_NUM_8. This
                // is the last register in the table.
                m_dicReg["5F"].BitEnabled = new bool[] { false, false, false, false, false, false, true, true };
            }
        }

        #endregion public methods

    }
}
