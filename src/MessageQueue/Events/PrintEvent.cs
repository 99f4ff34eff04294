/*
 * A print job event for one printer that holds a list of prints and optional header info. Its
 * highest version is 3.0 or any higher version reported by a print.
 */
using ProtoBuf;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;
using Print = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing.Print;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events
{
    [ProtoContract]
    public class PrintEvent : BaseEvent
    {
        /// <summary>
        /// JsonConstructor makes Json.NET choose this overload when it deserializes, binding
        /// parameters to properties by name.
        /// </summary>
        [JsonConstructor]
        public PrintEvent(Guid printerId, List<Print> prints, PrintHeaderInfo headerInfo)
        {
            PrinterId = printerId;
            Prints = prints;
            HeaderInfo = headerInfo;
        }

        /// <summary>
        /// The single-print overloads wrap the print in a one-element list.
        /// </summary>
        public PrintEvent(Guid printerId, Print print, PrintHeaderInfo headerInfo)
        {
            PrinterId = printerId;
            Prints = new List<Print>(){ print };
            HeaderInfo = headerInfo;
        }

        /// <summary>
        /// The overloads without a header argument leave HeaderInfo null.
        /// </summary>
        public PrintEvent(Guid printerId, List<Print> prints)
        {
            PrinterId = printerId;
            Prints = prints;
        }
        
        public PrintEvent(Guid printerId, Print print)
        {
            PrinterId = printerId;
            Prints = new List<Print>(){ print };
        }
        
        public PrintEvent()
        {
        }

        [ProtoMember(1)] public Guid PrinterId { get; set; }
        [ProtoMember(2)] public List<Print> Prints { get; set; }
        [ProtoMember(3)] public PrintHeaderInfo HeaderInfo { get; set; }

        public override Version GetDtoVersion()
        {
            return new Version(3, 0);
        }

        protected override IEnumerable<Version> GetSubVersions()
        {
            // Distinct drops repeated versions. For example, prints at 1.0, 1.0 and 2.0 yield 1.0
            // and 2.0, and Max against 3.0 then gives 3.0. A null Prints list throws when
            // enumerated.
            foreach (var ver in Prints.Select(i => i.GetDtoVersion()).Distinct())
            {
                yield return ver;
            }
        }
    }
}
