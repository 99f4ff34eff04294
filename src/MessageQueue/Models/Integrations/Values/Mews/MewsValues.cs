/*
 * Three classes in one file: MewsValues pairs one MewsConfiguration with a list of
 * MewsAccountingCategory entries. The configuration holds an enterprise name, an environment flag,
 * a tax code and an editable-history interval. Each category holds an id, a name and an external
 * code, and every class also has an empty constructor.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Values.Mews;
public class MewsAccountingCategory
{
    public MewsAccountingCategory(Guid id, string name, string externalCode)
    {
        Id = id;
        Name = name;
        ExternalCode = externalCode;
    }
    public MewsAccountingCategory()
    {

    }

    public Guid Id { get; set; }
    public string Name { get; set; }
    public string ExternalCode { get; set; }
}

public class MewsConfiguration
{
    public MewsConfiguration(string enterpriseName, bool isNetEnvironment, string taxCode, TimeSpan editableHistoryInterval)
    {
        EnterpriseName = enterpriseName;
        IsNetEnvironment = isNetEnvironment;
        TaxCode = taxCode;
        EditableHistoryInterval = editableHistoryInterval;
    }
    public MewsConfiguration()
    {

    }

    public string EnterpriseName { get; set; }
    public bool IsNetEnvironment { get; set; }
    public string TaxCode { get; set; }
    /// <summary>
    /// Kept as a TimeSpan, so it is a duration rather than a date; the empty constructor leaves it
    /// at zero.
    /// </summary>
    public TimeSpan EditableHistoryInterval { get; set; }
}

public class MewsValues
{
    public MewsValues(MewsConfiguration configuration, List<MewsAccountingCategory> accountingCategories)
    {
        Configuration = configuration;
        AccountingCategories = accountingCategories;
    }
    public MewsValues()
    {

    }

    public MewsConfiguration Configuration { get; set; }
    public List<MewsAccountingCategory> AccountingCategories { get; set; }
}
