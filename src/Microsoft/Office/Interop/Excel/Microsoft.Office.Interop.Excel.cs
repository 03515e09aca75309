namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    // Summary:
    //     An object that represents either a border around a range or a  border around
    //     a part of a characters or shape attached to a drawing.
    [ComImport()]
    [Guid("00020854-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Border
    {
        
        // Summary:
        //     True to return the line style for the specified border. Read/write  XlLineStyle.
        [DispId(119)]
        object LineStyle
        {
            // Excel returns the line style boxed in a VARIANT, so compare it to XlLineStyle values
            // as integers, not as the enum type.
            [DispId(119)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            // DispId 119 must stay Excel's ID for LineStyle, because calls go through IDispatch by
            // this ID rather than by name.
            [DispId(119)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        // Summary:
        //     Returns or sets the weight of the border. Can be one of the following     XlBorderWeight
        //     constants: xlHairline, xlThin, xlMedium, and      xlThick. Read/write.
        [DispId(120)]
        object Weight
        {
            // Weight is typed object because Excel exchanges a VARIANT. Read values map to
            // XlBorderWeight, where xlMedium is -4138, not 3, so the weights do not sort by
            // thickness.
            [DispId(120)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            // Assign the XlBorderWeight constant itself. The enum values are Excel's own codes, so
            // arithmetic or ordinal steps between them produce invalid weights.
            [DispId(120)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
    
    // Summary:
    //     Specifies the weight of the border.
    public enum XlBorderWeight
    {
        
        // Summary:
        //     Hairline.
        xlHairline = 1,
        
        // Summary:
        //     Medium.
        xlMedium = -4138,
        
        // Summary:
        //     Thick.
        xlThick = 4,
        
        // Summary:
        //     Thin.
        xlThin = 2,
    }
    
    // Summary:
    //     The collection of borders to apply to the specified range or table.
    [ComImport()]
    [Guid("00020855-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Borders : IEnumerable
    {
        
        // Summary:
        //     Returns a single Border object.  Read-only.
        [DispId(0)]
        [IndexerName("_Default")]
        Border this[[In()] XlBordersIndex Index]
        {
            // This is the default member (DispId 0), so Borders[XlBordersIndex.xlEdgeTop] asks
            // Excel for border code 8. The index must be one of the XlBordersIndex codes.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }
    }
    
    // Summary:
    //     Border index–specifies which border in a collection of borders that will be
    //     returned.
    public enum XlBordersIndex
    {
        
        // Summary:
        //     Horizontal borders that divide all cells in the range. Not available when
        //     the range includes cells from more than one row. The weight of the inside
        //     horizontal borders is followed by this property and can be read.
        xlInsideHorizontal = 12,
        
        // Summary:
        //     Vertical borders that divide all cells in the range. Not available when the
        //     range includes cells from more than one column. The weight of the inside vertical
        //     borders is followed by this property and can be read.
        xlInsideVertical = 11,
        
        // Summary:
        //     Borders along the downward diagonal direction from the corner of the upper
        //     left cell to the corner of the lower right cell in the range.
        xlDiagonalDown = 5,
        
        // Summary:
        //     Border along the upward diagonal direction from the corner of the lower left
        //     cell to the corner of the upper right cell in the range.
        xlDiagonalUp = 6,
        
        // Summary:
        //     Border at the bottom of the range.
        xlEdgeBottom = 9,
        
        // Summary:
        //     Border at the left edge of the range.
        xlEdgeLeft = 7,
        
        // Summary:
        //     Border at the right edge of the range.
        xlEdgeRight = 10,
        
        // Summary:
        //     Border at the top of the range.
        xlEdgeTop = 8,
    }
    
    // Summary:
    //     Used to manipulate a range of cells on a worksheet.
    [ComImport()]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range : IEnumerable
    {
        
        // Summary:
        //     True to return the range borders. Read-only Borders.
        [DispId(435)]
        Borders Borders
        {
            // DispId 435 must stay Excel's ID for Range.Borders, or the late-bound call reaches a
            // different member.
            [DispId(435)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }
        
        // Summary:
        //     True to return the value of the specified cell or the specified member of
        //     the collection. If the range contains more than one cell, the value property
        //     returns an array of values, or NULL if a range is empty. Read/write Variant.
        [DispId(0)]
        [IndexerName("_Default")]
        object this[[Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object RowIndex, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            // Both indices are optional VARIANTs and count from the range's own top-left cell, so
            // Range[1, 1] is the first cell of this range, not cell A1 of the sheet.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            // The assigned value is marshalled as a VARIANT, so pass plain .NET values such as
            // string, int or double.
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [param: In()]
            [param: Optional()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
    
    // Summary:
    //     Represents a worksheet.
    [ComImport()]
    [Guid("000208D8-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Worksheet
    {
        
        // Summary:
        //     Returns a Range object that represents all the cells on the worksheet. Read-only.
        [DispId(238)]
        Range Cells
        {
            [DispId(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }
    }
    
    // Summary:
    //     Specifies the style of the specified borders line.
    public enum XlLineStyle
    {
        
        // Summary:
        //     Continuous line.
        xlContinuous = 1,
        
        // Summary:
        //     Dashed line.
        xlDash = -4115,
        
        // Summary:
        //     Alternating dashes and dots.
        xlDashDot = 4,
        
        // Summary:
        //     Dash followed by two dots.
        xlDashDotDot = 5,
        
        // Summary:
        //     Dotted line.
        xlDot = -4118,
        
        // Summary:
        //     Double line.
        xlDouble = -4119,
        
        // Summary:
        //     Slanted dashes.
        xlSlantDashDot = 13,
        
        // Summary:
        //     No line.
        xlLineStyleNone = -4142,
    }
}
