namespace EasyGenerico
{
    /// <summary>
    /// Contiene i registri per l'hardware cei
    /// </summary>
    class Model
    {
        public const bool Beta = false;
        /// <summary>
        /// Nome del programma
        /// </summary>
        public const string AppName = "MyAlarm2 CEI-0-16";
        /// <summary>
        /// Cartella di riferimento dentro a ProgramFiles
        /// </summary>
        public const string AppFolder = "Dratefen\\Easy_CEI_0_16";
        /// <summary>
        /// Cartella contenente il firmware
        /// </summary>
        public const string AppFWPath = "FW";
        /// <summary>
        /// RTU di riferimento per K60
        /// </summary>
        public const string DeviceK60 = ("MyAlarm2 CEI-0-16");
        /// <summary>
        /// RTU di riferimento per K64
        /// </summary>
        public const string DeviceK64 = ("MyAlarm2 CEI-0-16 B00");
        /// <summary>
        /// URL di riferimento per i dati di aggiornamento
        /// </summary>
        public const string UPDATE_XML_URL = ("https://updates.example/Software/Easy_CEI_0_16/cei.xml");
        public const string UPDATE_XML_DEBUG_URL = ("cei.xml");
        /// <summary>
        /// Sezione xml per la versione
        /// </summary>
        public const string UPDATE_XML_SECTION_VER = ("/Easy_CEI_0_16/version");
        /// <summary>
        /// Sezione xml per l'url
        /// </summary>
        public const string UPDATE_XML_SECTION_URL = ("/Easy_CEI_0_16/url");
        public const string UPDATE_XML_EXE = "easy_cei_0_16_update.exe";

        /// <summary>
        /// Identification and test registers both start at 0. The ID block is 7 registers, indexed
        /// 0..6 in Target.
        /// </summary>
        public const int DEVICE_ID_REG = 0; // registri di lettura CEI-0-16
        public const int DEVICE_ID_LEN = 7;
        public const int DEVICE_TEST_REG = 0; // registri di scrittura CEI-0-16
        public const int DEVICE_TEST_LEN = 32;
        public const int REQ_EXE_ADDR = 9000; // registro di controllo

        /// <summary>
        /// Firmware-update command codes written to the control register.
        /// </summary>
        public const ushort MODBUS_EXE_FW_START = 0xFB00; // FB00 = 64256
        public const ushort MODBUS_EXE_FW_WRITE = 0xFB01; // FB01 = 64257
        public const ushort MODBUS_EXE_FW_END = 0xFB02; // FB02 = 64258
        public const ushort MODBUS_EXE_RESET = 0x01;
        public const ushort MODBUS_EXE_SD_UNMOUNT = 0x07;
        public const ushort MODBUS_EXE_RESET_CONFIG = 0x04;
        public const ushort MODBUS_EXE_SAVE_CONFIG = 0x05;

        // variabili di App2
        public static int MACHINE_ID_K60 = 26368;
        /// <summary>
        /// The thousands bands of a build value classify it: 30000 and up is a release, then RC,
        /// then beta.
        /// </summary>
        public static int FW_K60_CODE = 4000;
        public static int FW_K60_MIN_REV = 101;
        public static int FW_BUILD_RELEASE = 30000;
        public static int FW_BUILD_RC = 20000;
        public static int FW_BUILD_BETA = 10000;
        public static string UNDEF = "Sconosciuto";
        /// <summary>
        /// These values are mutable statics, so any code can change them at run time.
        /// </summary>
        public static int FW_K60_BOOT_READY = 2481;

        // variabili easy 3
        public static int MACHINE_ID_K64 = 31232;
        public static int FW_K64_CODE = 9110;
        public static int FW_K64_MODEL = 7000;
        public static int FW_K64_OPT_DRATEFEN = 1;
        public static int FW_K64_OPT_DRAVEVIO = 2;
        public static int FW_K64_MIN_REV = 200;

        // command
        public static ushort CMD_EXE_CTRL_ON = 32771;
        public static ushort CMD_EXE_CTRL_OFF = 32770;

        /// <summary>
        /// Bit del registro degli ingressi digitali (7)
        /// </summary>
        public enum DIN_FLAGS { DIN1 = 0x01, DIN2 = 0x02, DIN3 = 0x04, DIN4 = 0x08 }
        /// <summary>
        /// Bit del registro delle uscite (8)
        /// </summary>
        public enum DO1_FLAGS { DO1_L1 = 0x01, DO1_L2 = 0x02 }

    }
}
