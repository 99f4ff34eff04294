/*
 * Holds the network and identity details of one printer as twelve strings. The constructor fills
 * them by position, and all of them stay open to change through public setters.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients.Poses;

public class DiscoveredPrinter
{
    /// <summary>
    /// All twelve parameters are strings in the same order as the properties, so swapping two of
    /// them, such as gateway and subnetMask, still compiles. Named arguments prevent this. Null or
    /// empty values pass through unchecked.
    /// </summary>
    public DiscoveredPrinter(string macAddress, string serialNumber, string iPAddress, string gateway, string subnetMask,
        string iPVersion, string iPAddressProtocol, string responseVersion, string firmwareVersion, string name,
        string manufacturer, string model)
    {
        MacAddress = macAddress;
        SerialNumber = serialNumber;
        IPAddress = iPAddress;
        Gateway = gateway;
        SubnetMask = subnetMask;
        IPVersion = iPVersion;
        IPAddressProtocol = iPAddressProtocol;
        ResponseVersion = responseVersion;
        FirmwareVersion = firmwareVersion;
        Name = name;
        Manufacturer = manufacturer;
        Model = model;
    }

    public string MacAddress { get; set; }

    public string SerialNumber { get; set; }

    public string IPAddress { get; set; }

    public string Gateway { get; set; }

    public string SubnetMask { get; set; }

    /// <summary>
    /// Version and protocol are kept as free text, so their format is whatever the caller supplies.
    /// </summary>
    public string IPVersion { get; set; }

    public string IPAddressProtocol { get; set; }

    public string ResponseVersion { get; set; }

    public string FirmwareVersion { get; set; }

    public string Name { get; set; }

    public string Manufacturer { get; set; }

    public string Model { get; set; }
}
