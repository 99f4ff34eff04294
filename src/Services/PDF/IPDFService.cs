using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.PDF;

/// <summary>
/// The alignment of the cell
/// </summary>
public enum Alignment
{
    /// <summary>
    /// Left alignment
    /// </summary>
    Left,
    /// <summary>
    /// Centre alignment
    /// </summary>
    Center,
    /// <summary>
    /// Right alignment
    /// </summary>
    Right
}

/// <summary>
/// The styles of the font
/// </summary>
public enum Styles
{
    /// <summary>
    /// Normal font
    /// </summary>
    Normal,
    /// <summary>
    /// Bold font
    /// </summary>
    Bold,
    /// <summary>
    /// Italic font
    /// </summary>
    Italic,
    /// <summary>
    /// Strike Thru font
    /// </summary>
    StrikeThru,
    /// <summary>
    /// Underline font
    /// </summary>
    Underline
}

/// <summary>
/// The service to create a pdf
/// </summary>
public interface IPDFService : IDisposable
{
    /// <summary>
    /// Creates a pdf with default settings
    /// </summary>
    /// <returns>The pdf</returns>
    IPDFService Create();

    /// <summary>
    /// Creates a pdf
    /// </summary>
    /// <param name="leftMargin">The left margin</param>
    /// <param name="rightMargin">The right margin</param>
    /// <param name="topMargin">The top margin</param>
    /// <param name="bottomMargin">The bottom margin</param>
    /// <returns></returns>
    IPDFService Create(float leftMargin, float rightMargin, float topMargin, float bottomMargin);

    /// <summary>
    /// Adds a paragraph to the pdf
    /// </summary>
    /// <param name="text">The text to add</param>
    /// <param name="fontSize">The font size</param>
    /// <param name="isBold">Whether it is bold</param>
    /// <param name="alignment">The cell alignment</param>
    /// <param name="spacingBefore">The space to put before the paragraph</param>
    /// <param name="spacingAfter">The space to put after the paragraph</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddParagraph(string text, float fontSize, bool isBold, Alignment alignment, float spacingBefore = 0, float spacingAfter = 0);

    /// <summary>
    /// Adds a paragraph to the pdf
    /// </summary>
    /// <param name="text">The text to add</param>
    /// <param name="fontValue">The font settings</param>
    /// <param name="alignment">The cell alignment</param>
    /// <param name="spacingBefore">The space to put before the paragraph</param>
    /// <param name="spacingAfter">The space to put after the paragraph</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddParagraph(string text, FontValue fontValue, Alignment alignment, float spacingBefore = 0, float spacingAfter = 0);

    /// <summary>
    /// Adds an image to the pdf
    /// </summary>
    /// <param name="imageName">The image asset name</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddImage(string imageName);

    /// <summary>
    /// Adds a table to the pdf
    /// </summary>
    /// <param name="dataTable">The table to add</param>
    /// <param name="fontSize">The font size</param>
    /// <param name="isBold">Whether it is bold</param>
    /// <param name="spacingBefore">The spacing before the table</param>
    /// <param name="spacingAfter">The spacing after the table</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddTable(DataTable dataTable, float fontSize, bool isBold = false, float spacingBefore = 0, float spacingAfter = 0);

    /// <summary>
    /// Adds a table to the pdf
    /// </summary>
    /// <param name="dataTable">The table to add</param>
    /// <param name="fontValue">The font settings</param>
    /// <param name="spacingBefore">The spacing before the table</param>
    /// <param name="spacingAfter">The spacing after the table</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddTable(DataTable dataTable, FontValue fontValue, float spacingBefore = 0, float spacingAfter = 0);

    /// <summary>
    /// Adds the table to the document with font overrides
    /// </summary>
    /// <param name="dataTable">The table to add</param>
    /// <param name="fontSize">The font size</param>
    /// <param name="isBold">Whether it is bold</param>
    /// <param name="overrideFonts">The override fonts (key of the grid coordinate, tuple of fontsize and whether it is bold)</param>
    /// <param name="spacingBefore">The spacing before the table</param>
    /// <param name="spacingAfter">The spacing after the table</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddTable(DataTable dataTable, float fontSize, bool isBold, Dictionary<GridPosition, System.Tuple<float, bool>> overrideFonts, float spacingBefore = 0, float spacingAfter = 0);

    /// <summary>
    /// Adds the table to the document with font overrides
    /// </summary>
    /// <param name="dataTable">The table to add</param>
    /// <param name="fontValue">The font settings</param>
    /// <param name="overrideFonts">The override fonts (key of the grid coordinate, tuple of fontsize and whether it is bold)</param>
    /// <param name="spacingBefore">The spacing before the table</param>
    /// <param name="spacingAfter">The spacing after the table</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddTable(DataTable dataTable, FontValue fontValue, Dictionary<GridPosition, FontValue> overrideFonts, float spacingBefore = 0, float spacingAfter = 0);

    /// <summary>
    /// Adds the table to the document with font overrides (with optional borders)
    /// </summary>
    /// <param name="dataTable">The table to add</param>
    /// <param name="fontSize">The font size</param>
    /// <param name="isBold">Whether it is bold</param>
    /// <param name="overrideFonts">The override fonts (key of the grid coordinate, tuple of fontsize and whether it is bold)</param>
    /// <param name="hasBorders">Whether it has borders</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddTableWithBorders(DataTable dataTable, float fontSize, bool isBold, Dictionary<GridPosition, System.Tuple<float, bool>> overrideFonts, bool hasBorders = true);

    /// <summary>
    /// Adds the table to the document with font overrides (with optional borders)
    /// </summary>
    /// <param name="dataTable">The table to add</param>
    /// <param name="fontValue">The font settings</param>
    /// <param name="overrideFonts">The override fonts (key of the grid coordinate, tuple of fontsize and whether it is bold)</param>
    /// <param name="hasBorders">Whether it has borders</param>
    /// <returns>The service to create a pdf</returns>
    IPDFService AddTableWithBorders(DataTable dataTable, FontValue fontValue, Dictionary<GridPosition, FontValue> overrideFonts, bool hasBorders = true);

    /// <summary>
    /// Creates a new page
    /// </summary>
    /// <returns>The service to create a pdf</returns>
    IPDFService NewPage();

    /// <summary>
    /// Creates a datatable with a number of columns
    /// </summary>
    /// <param name="columns">The number of columns the datatable will have</param>
    /// <returns></returns>
    DataTable CreateDataTable(int columns);

    /// <summary>
    /// Closes the document and returns the memory stream
    /// </summary>
    /// <returns>The memory stream</returns>
    MemoryStream Close();
}
