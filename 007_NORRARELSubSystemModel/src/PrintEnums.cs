/*
 * Enumerations for label layout: alignment, what to draw, which border lines and their style,
 * image kinds and the MailModel variants. Every member has an explicit value, so renaming a member
 * keeps stored numbers valid, but changing a number alters what stored or compared values mean.
 */
namespace NORRAREL.SubSystem.Model
{
    public enum ImageType
    {
        YTOQRCode = 0,
        UserDefinedLogo = 1,
        AgencyFundImage = 2,
        InsuranceValueImage = 3,
        AgencyFundInsuranceValueImage = 4,
        BnetInB = 5,
        BnetInA = 6,
        OverSeasImg = 7,
        CollectImg = 8,
        ACheckImg = 9
    }

    /// <summary>
    /// Dashed is 0, so an unset LineStyle is dashed.
    /// </summary>
    public enum LineStyle
    {
        Dashed = 0,
        Solid = 1,
        Dashline = Dashed,
        solid = Solid
    }

    public enum LineType
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        LeftBottom = 3,
        Right = 4,
        RightBottom = 5,
        Vertical = 6,
        Horizontal = 7,
        Rectangle = 8,
        top = Top,
        left = Left
    }

    public enum MailModel
    {
        FifteenMail = 0,
        FifteenEnglishMailNoLogo = 1,
        FifteenEnglishMail = 2,
        Eighteen = 3,
        EighteenNew = 4,
        EighteenNewSub = 5,
        TwentyTwo = 6,
        EighteenAgencyFund = 7,
        EighteenInditexNormal = 8,
        EighteenInditexPlatform = 9,
        EighteenUnification = 10,
        FifteenEnglishNewMail = 11,
        EighteenStandardTwo = 12,
        EighteenStandardThree = 13,
        EighteenOversea = 14,
        twentytwo = TwentyTwo,
        twelve = 15,
        concise = 16,
        nineteen = 17,
        EightyEight = 18,
        concisetwo = 19,
        logistic = 20,
        eightyeight = 21,
        HundredScan = 22,
        HundredScanMini = 23,
        ninetynine = 24,
        no31 = 25,
        twentyoneA = 26,
        twentyoneB = 27,
        zerotwelve = 28
    }

    public enum PrintType
    {
        Content = 1,
        Rectangle = 2,
        Both = 3,
        Line = 4,
        Font = Content
    }

    public enum SortType
    {
        /// <summary>
        /// None is 0 and is what an unset SortType holds.
        /// </summary>
        None = 0,
        Left = 1,
        Right = 2,
        Bottom = 3,
        Center = 4,
        CenterLand = 5,
        CenterVertical = 6,
        LeftBottom = 7,
        BottomRight = 8,
        G = 9,
        L = Left,
        C = Center,
        TopRight = Right,
        BottomLeft = LeftBottom,
        Horizontal = CenterLand,
        Vertical = CenterVertical
    }
}
