namespace QuaroTro
{
    /// <summary>
    /// User interface languages. The number is stored in Settings1.Language and handed to the
    /// updater as -lang&lt;n&gt;.
    /// </summary>
    public enum Languages
    {
        UseLocaleLang = 0,
        English,
        Spanish,
        German,
        French,
        Italian,
        Japanese,
        Korean,
        ChineseTrad,
        ChineseSimp,
        Czech,
        Dutch,
        Swedish,
        Finnish,
        Danish,
        Russian,
        Norwegian,
        Greek,
        Protuguese
    }

    /// <summary>
    /// Short language codes used by the scaling rules; each has the value of its Languages entry.
    /// </summary>
    public enum LanguageEnum
    {
        ESP = Languages.Spanish,
        DEU = Languages.German,
        FRA = Languages.French,
        ZHT = Languages.ChineseTrad,
        NLD = Languages.Dutch,
        PTG = Languages.Protuguese
    }

    /// <summary>
    /// Ribbon type as the status frame carries it.
    /// </summary>
    public enum RibbonModels : byte
    {
        None = 0,
        Mono = 1,
        CMYK = 4,
        Invalid = 0xFE,
        Missing = 0xFF
    }

    public enum SPSystemErrors
    {
        None,
        PrinterError,
        HeadLifterError,
        RibbonPWMError,
        HeadLoadingError,
        RibbonAdvanceError,
        PaperJamError,
        InvalidCartridge,
        InvalidRibbon,
        RibbonOut,
        RibbonBreak,
        ModelNumber,
        OutputFull,
        SlideCartridgeContact,
        RibbonSupplyContact,
        PaperOut,
        CassetteLost,
        RibbonJamError,
        RobotCommunication,
        TiltTableMovementError,
        DoorMovementError,
        CassetteStuckOnTiltTableError,
        UnknownError
    }

    public enum RobotErrors
    {
        None,
        ArmFlipper,
        ArmVerticalMovement,
        ArmSwingError,
        PickError,
        ArmStall,
        CoverOpen,
        DroppedCassette,
        HopperOut,
        HopperTypeNotInstalled,
        HopperUnavailable,
        HopperError,
        CassetteUnknown,
        CassetteMismatch,
        BinNotInstalled,
        CassetteLost,
        Unknown
    }

    public enum SPCoverFlag
    {
        Unknown,
        Closed,
        Open
    }

    public enum SPPrintingStatus
    {
        Normal,
        Setup,
        PrinterReady,
        PrinterBusy,
        CurrentCassettePrinted
    }

    public enum SPSystemStatus
    {
        Idle,
        Busy,
        PowerOff
    }

    public enum SPRibbonTypes
    {
        Mono1,
        Color1,
        Mono2,
        Color2
    }

    public enum SPHeadLifterStatus : byte
    {
        Unknown = 0
    }

    public enum SPSetupErrorFlag
    {
        None = 0,
        TakeUpMotorRunningSlow = 0x01,
        SupplyMotorRunningSlow = 0x02,
        TakeupSensorError = 0x04,
        SupplySensorError = 0x08
    }

    /// <summary>
    /// Errors found in a scanned or typed job.
    /// </summary>
    public enum Errors
    {
        ErrScanInvalidTemplate,
        ErrScanTextToLong,
        ErrScanColorNotValid,
        ErrScanOptionOutOfRange,
        ErrScanToManyFields,
        ErrScanMissingFields
    }

    public enum UserType
    {
        Normal,
        Admin
    }

    /// <summary>
    /// Where a print job came from.
    /// </summary>
    public enum JobSource
    {
        User,
        Scan,
        Plugin,
        Reprint
    }

    public enum JobState
    {
        Waiting,
        Running,
        CompletedSuccessfully,
        CompletedError,
        CompletedCancelled
    }

    /// <summary>
    /// The kind of a component of a label template.
    /// </summary>
    public enum ComponentType
    {
        SVGData,
        StaticText,
        User,
        EditText,
        NumericText,
        CopyText,
        CopiesText,
        DateText,
        OptionText,
        Placeholder,
        Barcode,
        Image,
        Color
    }

    /// <summary>
    /// The SVG element a component was read from.
    /// </summary>
    public enum SVGFieldType
    {
        unknown,
        text,
        rect,
        image
    }

    /// <summary>
    /// What an SVGParser is used for.
    /// </summary>
    public enum ParserType
    {
        UI,
        Input,
        Queue
    }

    public enum UIState
    {
        Unknown,
        Setup,
        Queue
    }

    /// <summary>
    /// Status-read retry count asked for by the main window.
    /// </summary>
    public static class PrintableInfo
    {
        public const int ALL_INFO = 3;
    }

    /// <summary>
    /// Status-read retry count asked for by the printer information views.
    /// </summary>
    public static class SPECTRAPRO_INFORMATION_LEVEL
    {
        public const int Level1Extended = 3;
    }
}
