/*
 * Holds the details of a table reservation on a sale: the arrival and end times, the customer's
 * name, email and phone, the guest count, a reservation id and a free-text note. The JSON
 * constructor sets every value, and a setter can replace each one separately. Nothing checks the
 * values against each other, for example that the end comes after the arrival. Equals is not
 * overridden, so two instances with the same values are still unequal.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.TableReservation;

public class TableReservationMetadata : IMetadata
{
    /// <summary>
    /// Takes every value as given; the two times and the guest count may be null.
    /// </summary>
    [JsonConstructor]
    public TableReservationMetadata(DateTime? reservationArrivalDateTime, DateTime? reservationEndDateTime, Name customerFirstName, Name customerLastName, EmailAddress customerEmail, string customerPhone, int? guestCount, string reservationId, string customNote)
    {
        ReservationArrivalDateTime = reservationArrivalDateTime;
        ReservationEndDateTime = reservationEndDateTime;
        CustomerFirstName = customerFirstName;
        CustomerLastName = customerLastName;
        CustomerEmail = customerEmail;
        CustomerPhone = customerPhone;
        GuestCount = guestCount;
        ReservationId = reservationId;
        CustomNote = customNote;
    }
    
    public DateTime? ReservationArrivalDateTime { get; private set; }
    public DateTime? ReservationEndDateTime { get; private set; }
    public Name CustomerFirstName { get; private set; }
    public Name CustomerLastName { get; private set; }
    public EmailAddress CustomerEmail { get; private set; }
    public string CustomerPhone { get; private set; }
    public int? GuestCount { get; private set; }
    public string? ReservationId { get; private set; }
    public string CustomNote { get; private set; }

    /// <summary>
    /// Passing null clears the arrival time.
    /// </summary>
    public void SetReservationArrivalDateTime(DateTime? reservationArrivalDateTime)
    {
        ReservationArrivalDateTime = reservationArrivalDateTime;
    }
    
    /// <summary>
    /// Passing null clears the end time.
    /// </summary>
    public void SetReservationEndDateTime(DateTime? reservationEndDateTime)
    {
        ReservationEndDateTime = reservationEndDateTime;
    }

    public void SetCustomerFirstName(Name customerFirstName)
    {
        CustomerFirstName = customerFirstName;
    }
    
    public void SetCustomerLastName(Name customerLastName)
    {
        CustomerLastName = customerLastName;
    }

    public void SetCustomerEmail(EmailAddress customerEmail)
    {
        CustomerEmail = customerEmail;
    }
    
    public void SetCustomerPhone(string customerPhone)
    {
        CustomerPhone = customerPhone;
    }

    /// <summary>
    /// Takes a non-nullable int, so this setter can change the guest count but cannot set it back
    /// to null.
    /// </summary>
    public void SetGuestCount(int guestCount)
    {
        GuestCount = guestCount;
    }

    public void SetReservationId(string reservationId)
    {
        ReservationId = reservationId;
    }

    public void SetCustomNote(string customNote)
    {
        CustomNote = customNote;
    }

    public string GetMetadataType() => MetadataTypes.TableReservation;
}
