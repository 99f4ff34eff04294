/*
 * Models a payment method as a value built from a non-blank Id string and a PaymentMethodTypes
 * value, plus an optional DisplayName that is serialized but not yielded for equality. Every
 * static factory property builds a fresh instance, mostly from the shared id strings.
 * GetPaymentMethod turns card issuer text and a card number prefix into one of the shared card ids
 * under a type chosen by the caller. GetTipMethod maps a method to the one its tip is booked
 * under. protobuf-net reads members 1 to 3, and Newtonsoft.Json rebuilds instances through the
 * three-argument constructor.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using ProtoBuf;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    [ProtoContract]
    public class PaymentMethod : ValueObject<PaymentMethod>
    {
        /// <summary>
        /// Shared ids reused by the factory properties and by GetPaymentMethod; GetTipMethod
        /// matches ids against the same text written as literals, so these values and those case
        /// labels have to stay equal.
        /// </summary>
        public static string UnknownId = "Unknown";
        public static string AmericanExpressId = "American Express";
        public static string MasterCardId = "MasterCard";
        public static string MaestroId = "Maestro";

        public static string VisaId = "Visa";

        public static string VippsId = "Vipps";

        public static string SwishId = "Swish";

        /// <summary>
        /// Id passes through ValidateId, which throws ArgumentException when
        /// StringExtensions.IsNullEmptyOrWhiteSpace flags it; DisplayName stays null here.
        /// </summary>
        public PaymentMethod(string id, PaymentMethodTypes type)
        {
            Id = ValidateId(id);
            Type = type;
        }

        /// <summary>
        /// Used by Newtonsoft.Json and by CopyOf; it chains to the two-argument constructor first,
        /// so deserialized JSON also gets the Id check, then stores the display name as given.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public PaymentMethod(string id, PaymentMethodTypes type, string displayName)
            : this(id, type)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// Parameterless constructor for serializers; it skips ValidateId, so Id holds whatever the
        /// serialized data sets.
        /// </summary>
        private PaymentMethod()
        {
        }

        /// <summary>
        /// Each factory property is expression-bodied, so every read allocates a new instance,
        /// which keeps SetDisplayName on one result from reaching any other; Unspecified and
        /// DiffCorrection are the only ones typed None.
        /// </summary>
        public static PaymentMethod Unspecified => new PaymentMethod("Unspecified", PaymentMethodTypes.None);

        public static PaymentMethod DiffCorrection => new PaymentMethod("Diff correction", PaymentMethodTypes.None);

        /// <summary>
        /// Processor methods pair a shared id with a processor type, so AdyenVisa and NetsVisa
        /// share an Id but differ in Type, which is also an equality component.
        /// </summary>
        public static PaymentMethod AdyenUnknown => new PaymentMethod(UnknownId, PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenAmericanExpress => new PaymentMethod(AmericanExpressId, PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenMasterCard => new PaymentMethod(MasterCardId, PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenMaestro => new PaymentMethod(MaestroId, PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenVisa => new PaymentMethod(VisaId, PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenVipps => new PaymentMethod(VippsId, PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenSwish => new PaymentMethod(SwishId, PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenApplePay => new PaymentMethod("Apple Pay", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenAndroidPay => new PaymentMethod("Android Pay", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenGooglePay => new PaymentMethod("Google Pay", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenKlarna => new PaymentMethod("Klarna", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenPayPal => new PaymentMethod("PayPal", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenSamsungPay => new PaymentMethod("Samsung Pay", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenGiftcard => new PaymentMethod("Giftcard", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenVias => new PaymentMethod("Vias", PaymentMethodTypes.Adyen);

        public static PaymentMethod AdyenOther => new PaymentMethod("Other", PaymentMethodTypes.Adyen);

        public static PaymentMethod NetsUnknown => new PaymentMethod(UnknownId, PaymentMethodTypes.Nets);

        public static PaymentMethod NetsAmericanExpress => new PaymentMethod(AmericanExpressId, PaymentMethodTypes.Nets);

        public static PaymentMethod NetsMasterCard => new PaymentMethod(MasterCardId, PaymentMethodTypes.Nets);

        public static PaymentMethod NetsMaestro => new PaymentMethod(MaestroId, PaymentMethodTypes.Nets);

        public static PaymentMethod NetsVisa => new PaymentMethod(VisaId, PaymentMethodTypes.Nets);

        public static PaymentMethod SurfboardUnknown => new PaymentMethod(UnknownId, PaymentMethodTypes.Surfboard);

        public static PaymentMethod SurfboardAmericanExpress => new PaymentMethod(AmericanExpressId, PaymentMethodTypes.Surfboard);

        public static PaymentMethod SurfboardMasterCard => new PaymentMethod(MasterCardId, PaymentMethodTypes.Surfboard);

        public static PaymentMethod SurfboardMaestro => new PaymentMethod(MaestroId, PaymentMethodTypes.Surfboard);

        public static PaymentMethod SurfboardVisa => new PaymentMethod(VisaId, PaymentMethodTypes.Surfboard);

        public static PaymentMethod Cash => new PaymentMethod("Cash", PaymentMethodTypes.Cash);

        public static PaymentMethod Cashback => new PaymentMethod("Cashback", PaymentMethodTypes.Cashback);

        public static PaymentMethod Rounding => new PaymentMethod("Rounding", PaymentMethodTypes.Rounding);

        public static PaymentMethod GiftCards => new PaymentMethod("Gift Cards", PaymentMethodTypes.GiftCards);

        public static PaymentMethod Wallets => new PaymentMethod("Wallet", PaymentMethodTypes.Wallet);

        public static PaymentMethod StammyWallets => new PaymentMethod("StammyWallet", PaymentMethodTypes.StammyWallet);

        public static PaymentMethod Retain24GiftCards => new PaymentMethod("Retain24 Gift Cards", PaymentMethodTypes.Retain24GiftCard);

        public static PaymentMethod MpsGiftCards => new PaymentMethod("MPS Gift Cards", PaymentMethodTypes.MpsGiftCard);

        public static PaymentMethod ComoUnknown => new PaymentMethod(UnknownId, PaymentMethodTypes.Como);

        public static PaymentMethod ComoMeanOfPayment => new PaymentMethod("Como MeanOfPayment", PaymentMethodTypes.Como);

        public static PaymentMethod ComoMeanOfPaymentOrDiscount => new PaymentMethod("Como MeanOfPaymentOrDiscount", PaymentMethodTypes.Como);

        public static PaymentMethod ComoDiscount => new PaymentMethod("Como Discount", PaymentMethodTypes.Como);

        public static PaymentMethod Maitres => new PaymentMethod("Maitres", PaymentMethodTypes.Maitres);

        public static PaymentMethod Invoice => new PaymentMethod("Invoice", PaymentMethodTypes.Invoice);

        public static PaymentMethod Mews => new PaymentMethod("Mews", PaymentMethodTypes.Mews);

        public static PaymentMethod PrePayment => new PaymentMethod("PrePayment", PaymentMethodTypes.PrePayment);

        public static PaymentMethod External => new PaymentMethod("External", PaymentMethodTypes.External);

        public static PaymentMethod Deliverect => new PaymentMethod("Deliverect", PaymentMethodTypes.Deliverect);

        /// <summary>
        /// Tip is the generic fallback from GetTipMethod; the Tip* properties below keep a source
        /// method's id under type Tip, e.g. TipVisa is VisaId with type Tip.
        /// </summary>
        public static PaymentMethod Tip => new PaymentMethod("Tip", PaymentMethodTypes.Tip);

        public static PaymentMethod TipUnknown => new PaymentMethod(UnknownId, PaymentMethodTypes.Tip);

        public static PaymentMethod TipOther => new PaymentMethod("Other", PaymentMethodTypes.Tip);

        public static PaymentMethod TipAmericanExpress => new PaymentMethod(AmericanExpressId, PaymentMethodTypes.Tip);

        public static PaymentMethod TipMasterCard => new PaymentMethod(MasterCardId, PaymentMethodTypes.Tip);

        public static PaymentMethod TipMaestro => new PaymentMethod(MaestroId, PaymentMethodTypes.Tip);

        public static PaymentMethod TipVisa => new PaymentMethod(VisaId, PaymentMethodTypes.Tip);

        public static PaymentMethod TipVipps => new PaymentMethod(VippsId, PaymentMethodTypes.Tip);

        public static PaymentMethod TipSwish => new PaymentMethod(SwishId, PaymentMethodTypes.Tip);

        public static PaymentMethod TipApplePay => new PaymentMethod("Apple Pay", PaymentMethodTypes.Tip);

        public static PaymentMethod TipAndroidPay => new PaymentMethod("Android Pay", PaymentMethodTypes.Tip);

        public static PaymentMethod TipGooglePay => new PaymentMethod("Google Pay", PaymentMethodTypes.Tip);

        public static PaymentMethod TipKlarna => new PaymentMethod("Klarna", PaymentMethodTypes.Tip);

        public static PaymentMethod TipPayPal => new PaymentMethod("PayPal", PaymentMethodTypes.Tip);

        public static PaymentMethod TipSamsungPay => new PaymentMethod("Samsung Pay", PaymentMethodTypes.Tip);

        public static PaymentMethod TipCash => new PaymentMethod("Cash", PaymentMethodTypes.Tip);

        public static PaymentMethod TipInvoice => new PaymentMethod("Invoice", PaymentMethodTypes.Tip);

        public static PaymentMethod TipMews => new PaymentMethod("Mews", PaymentMethodTypes.Tip);

        public static PaymentMethod Manual => new PaymentMethod("Manual", PaymentMethodTypes.Manual);

        public static PaymentMethod Simulated => new PaymentMethod("Simulated", PaymentMethodTypes.Simulated);

        /// <summary>
        /// The protobuf-net field numbers 1 to 3 identify these properties in serialized data, so
        /// renumbering them would stop stored data from reading back into the same properties.
        /// </summary>
        [ProtoMember(1)]
        public string Id { get; private set; }

        [ProtoMember(2)]
        public PaymentMethodTypes Type { get; private set; }

        [ProtoMember(3)]
        public string DisplayName { get; private set; }

        /// <summary>
        /// Uses the same blank test as GetDisplayName, so it is true exactly when GetDisplayName
        /// returns DisplayName rather than falling back to Id.
        /// </summary>
        public bool HasDisplayName => !StringExtensions.IsNullEmptyOrWhiteSpace(DisplayName);

        /// <summary>
        /// Wraps caller text as a Custom-typed method; blank text fails in ValidateId with
        /// ArgumentException.
        /// </summary>
        public static PaymentMethod Custom(string id)
        {
            return new PaymentMethod(id, PaymentMethodTypes.Custom);
        }

        /// <summary>
        /// Every PaymentMethodTypes value in the order Enum.GetValues returns them, minus None and
        /// GiftCards; the LINQ query is re-evaluated each time it is enumerated.
        /// </summary>
        public static IEnumerable<PaymentMethodTypes> GetValidPaymentMethodTypes()
        {
            return Enum.GetValues(typeof(PaymentMethodTypes)).Cast<PaymentMethodTypes>().Where(i => i != PaymentMethodTypes.None && i != PaymentMethodTypes.GiftCards);
        }

        /// <summary>
        /// Only GiftCard, Retain24GiftCard and Wallet product groups map to a payment type; any
        /// other value throws ArgumentOutOfRangeException, so callers must filter product groups
        /// first.
        /// </summary>
        public static PaymentMethodTypes GetPaymentMethodType(ProductGroupTypes productGroupType)
        {
            switch (productGroupType)
            {
                case ProductGroupTypes.GiftCard:
                    return PaymentMethodTypes.GiftCards;

                case ProductGroupTypes.Retain24GiftCard:
                    return PaymentMethodTypes.Retain24GiftCard;

                case ProductGroupTypes.Wallet:
                    return PaymentMethodTypes.Wallet;

                default:
                    throw new ArgumentOutOfRangeException("ProductGroupTypes", $"Not expected product group value: {productGroupType}");
            }
        }

        /// <summary>
        /// Resolves a card id in three passes over lower-cased issuer text and the card number
        /// prefix, then pairs it with the caller's type. The logger must not be null, because a
        /// message is written on both the matched and the unmatched path.
        /// </summary>
        public static PaymentMethod GetPaymentMethod(ILogger logger, string cardIssuer, string cardBin, PaymentMethodTypes type)
        {
            string paymentMethodId = UnknownId;
            // Lower-casing makes every issuer test case-insensitive; a null issuer becomes empty
            // text, which matches no substring or exact case and leaves the decision to the card
            // prefix.
            cardIssuer = cardIssuer?.ToLower() ?? string.Empty;
            // The first substring hit wins, so issuer text containing both visa and maestro
            // resolves to VisaId; the mc prefix catches short forms, e.g. "mc debit" gives
            // MasterCardId.
            if (cardIssuer.Contains("mastercard") || cardIssuer.StartsWith("mc"))
            {
                paymentMethodId = MasterCardId;
            }
            else if (cardIssuer.Contains("visa"))
            {
                paymentMethodId = VisaId;
            }
            else if (cardIssuer.Contains("maestro"))
            {
                paymentMethodId = MaestroId;
            }
            else if (cardIssuer.Contains("amex"))
            {
                paymentMethodId = AmericanExpressId;
            }

            // Exact names override the substring pass and cover text it misses: "bankkort mc"
            // neither contains mastercard nor starts with mc, and "american express" lacks amex.
            // VippsId and SwishId are only reachable here.
            switch (cardIssuer)
            {
                case "bankkort mc":
                    paymentMethodId = MasterCardId;
                    break;

                case "american express":
                    paymentMethodId = AmericanExpressId;
                    break;

                case "electron":
                case "v pay":
                    paymentMethodId = VisaId;
                    break;

                case "vipps":
                    paymentMethodId = VippsId;
                    break;

                case "swish":
                    paymentMethodId = SwishId;
                    break;
            }

            // Runs only when neither issuer pass matched and the card number has at least two
            // characters; e.g. a null issuer with card number "541234" takes prefix "54" and
            // yields MasterCardId, while an unlisted prefix such as "60" stays UnknownId.
            if (paymentMethodId == UnknownId && !StringExtensions.IsNullEmptyOrWhiteSpace(cardBin) && cardBin.Length >= 2)
            {
                switch (cardBin.Substring(0, 2))
                {
                    // American Express
                    case "34":
                    case "37":
                        paymentMethodId = AmericanExpressId;
                        break;

                    // Visa
                    case "44":
                    case "47":
                    case "40":
                    case "41":
                    case "42":
                    case "43":
                    case "45":
                    case "46":
                    case "48":
                    case "49":
                        paymentMethodId = VisaId;
                        break;

                    // MasterCard
                    case "54":
                    case "51":
                    case "52":
                    case "53":
                    case "55":
                        paymentMethodId = MasterCardId;
                        break;

                    // Maestro
                    case "57":
                    case "67":
                    case "50":
                    case "56":
                    case "58":
                        paymentMethodId = MaestroId;
                        break;
                }
            }

            // The type is used as given; nothing ties it to the card id found.
            var result = new PaymentMethod(paymentMethodId, type);

            // An unmatched card is logged as a warning and a match only at verbose level; the
            // logged issuer is the lower-cased text.
            if (result.Id == UnknownId)
            {
                logger.Warning("Payment method {PaymentMethod} could not be matched for card issuer {CardIssuer} and card bin {CardBin}", result, cardIssuer, cardBin);
            }
            else
            {
                logger.Verbose("Payment method match found {PaymentMethod} for card issuer {CardIssuer} and card bin {CardBin}", result, cardIssuer, cardBin);
            }

            return result;
        }

        /// <summary>
        /// Card-processor types keep their card id under type Tip, e.g. NetsVisa gives TipVisa,
        /// while Cash, Invoice and Mews have their own tip methods and every other type gets the
        /// generic Tip. The result is always a new instance with no display name.
        /// </summary>
        public static PaymentMethod GetTipMethod(PaymentMethod method)
        {
            if (method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            switch (method.Type)
            {
                case PaymentMethodTypes.Adyen:
                case PaymentMethodTypes.Nets:
                case PaymentMethodTypes.Surfboard:
                    // Ids match as exact, case-sensitive literals; processor ids missing from this
                    // list, such as those of AdyenGiftcard and AdyenVias, throw
                    // NotSupportedException instead of falling back to Tip.
                    switch (method.Id)
                    {
                        case "Unknown":
                            return TipUnknown;

                        case "Other":
                            return TipOther;

                        case "American Express":
                            return TipAmericanExpress;

                        case "MasterCard":
                            return TipMasterCard;

                        case "Maestro":
                            return TipMaestro;

                        case "Visa":
                            return TipVisa;

                        case "Vipps":
                            return TipVipps;

                        case "Swish":
                            return TipSwish;

                        case "Apple Pay":
                            return TipApplePay;

                        case "Android Pay":
                            return TipAndroidPay;

                        case "Google Pay":
                            return TipGooglePay;

                        case "Klarna":
                            return TipKlarna;

                        case "PayPal":
                            return TipPayPal;

                        case "Samsung Pay":
                            return TipSamsungPay;

                        default:
                            throw new NotSupportedException($"Payment method id {method.Id} is not supported.");
                    }

                case PaymentMethodTypes.Cash:
                    return TipCash;

                case PaymentMethodTypes.Invoice:
                    return TipInvoice;

                case PaymentMethodTypes.Mews:
                    return TipMews;

                // The listed types share one branch with default, so any enum value not named in
                // this switch also gets the generic Tip rather than an exception.
                case PaymentMethodTypes.None:
                case PaymentMethodTypes.StammyWallet:
                case PaymentMethodTypes.GiftCards:
                case PaymentMethodTypes.Wallet:
                case PaymentMethodTypes.Retain24GiftCard:
                case PaymentMethodTypes.MpsGiftCard:
                case PaymentMethodTypes.Rounding:
                case PaymentMethodTypes.Tip:
                case PaymentMethodTypes.Cashback:
                case PaymentMethodTypes.Maitres:
                case PaymentMethodTypes.PrePayment:
                case PaymentMethodTypes.Como:
                case PaymentMethodTypes.External:
                case PaymentMethodTypes.Simulated:
                default:
                    return Tip;
            }
        }

        /// <summary>
        /// Changes this instance in place and returns it for chaining; DisplayName is not yielded
        /// for equality, so Id and Type comparisons are untouched.
        /// </summary>
        public PaymentMethod SetDisplayName(string displayName)
        {
            DisplayName = displayName;
            return this;
        }

        /// <summary>
        /// Falls back to Id when DisplayName is blank, so AdyenVisa without a display name gives
        /// VisaId's text.
        /// </summary>
        public string GetDisplayName()
        {
            if (!StringExtensions.IsNullEmptyOrWhiteSpace(DisplayName))
            {
                return DisplayName;
            }

            return Id;
        }

        /// <summary>
        /// Goes through the JSON constructor, so Id is validated again and the display name is
        /// kept.
        /// </summary>
        public override PaymentMethod CopyOf()
        {
            return new PaymentMethod(Id, Type, DisplayName);
        }

        /// <summary>
        /// Id and type joined by a space, e.g. "Visa Adyen"; the display name is left out, and the
        /// log messages in GetPaymentMethod use this form.
        /// </summary>
        public override string ToString()
        {
            return $"{Id} {Type}";
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Id;
            yield return Type;
        }

        private string ValidateId(string id)
        {
            if (StringExtensions.IsNullEmptyOrWhiteSpace(id))
            {
                throw new ArgumentException($"Id ({id}) is not valid!");
            }

            return id;
        }
    }
}
