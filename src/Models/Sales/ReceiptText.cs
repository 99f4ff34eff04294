/*
 * One line of receipt text, a key and value with an optional name, rebuilt by Newtonsoft.Json
 * through its constructor.
 */
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales;

public class ReceiptText
{
    [JsonConstructor]
    public ReceiptText(string key, string value, string? name)
    {
        Key = key;
        Value = value;
        Name = name;
    }
    
    public string Key { get; private set; }
    
    public string Value { get; private set; }
    
    public string? Name { get; private set; }
}
