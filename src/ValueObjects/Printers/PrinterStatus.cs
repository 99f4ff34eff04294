/*
 * Holds a snapshot of thirteen printer condition flags that can be serialized to JSON or protobuf
 * and compared by value. The public constructor sets every flag, and the private parameterless one
 * gives protobuf-net an instance whose numbered properties it then fills. The constructor, the
 * ProtoMember properties, CopyOf and GetEqualityComponents each list all thirteen flags, so a new
 * flag must be added to all four.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printers
{
    [ProtoContract]
    public class PrinterStatus : ValueObject<PrinterStatus>
    {
        /// <summary>
        /// Json.NET matches these parameter names to JSON property names without regard to case, so
        /// renaming a parameter changes which JSON value it receives.
        /// </summary>
        [JsonConstructor]
        public PrinterStatus(bool isReady, bool coverOpen, bool compulsionSwitch, bool overTemperature, bool recoverable, bool cutterError, bool mechanicalError, bool receiveBufferOverflow, bool blackMarkError, bool presenterPaperJam, bool voltageError, bool paperEmpty, bool paperLow)
        {
            IsReady = isReady;
            CoverOpen = coverOpen;
            CompulsionSwitch = compulsionSwitch;
            OverTemperature = overTemperature;
            Recoverable = recoverable;
            CutterError = cutterError;
            MechanicalError = mechanicalError;
            ReceiveBufferOverflow = receiveBufferOverflow;
            BlackMarkError = blackMarkError;
            PresenterPaperJam = presenterPaperJam;
            VoltageError = voltageError;
            PaperEmpty = paperEmpty;
            PaperLow = paperLow;
        }

        private PrinterStatus()
        {
        }

        /// <summary>
        /// The ProtoMember numbers are the wire tags: changing or reusing one makes earlier
        /// serialized statuses read into the wrong flag.
        /// </summary>
        [ProtoMember(1)]
        public bool IsReady { get; private set; }

        [ProtoMember(2)]
        public bool CoverOpen { get; private set; }

        [ProtoMember(3)]
        public bool CompulsionSwitch { get; private set; }

        [ProtoMember(4)]
        public bool OverTemperature { get; private set; }

        [ProtoMember(5)]
        public bool Recoverable { get; private set; }

        [ProtoMember(6)]
        public bool CutterError { get; private set; }

        [ProtoMember(7)]
        public bool MechanicalError { get; private set; }

        [ProtoMember(8)]
        public bool ReceiveBufferOverflow { get; private set; }

        [ProtoMember(9)]
        public bool BlackMarkError { get; private set; }

        [ProtoMember(10)]
        public bool PresenterPaperJam { get; private set; }

        [ProtoMember(11)]
        public bool VoltageError { get; private set; }

        [ProtoMember(12)]
        public bool PaperEmpty { get; private set; }

        [ProtoMember(13)]
        public bool PaperLow { get; private set; }

        /// <summary>
        /// Builds a new instance through the public constructor with every flag passed across;
        /// because all flags are bools, the copy holds no reference to the original.
        /// </summary>
        public override PrinterStatus CopyOf()
        {
            return new PrinterStatus(IsReady, CoverOpen, CompulsionSwitch, OverTemperature, Recoverable, CutterError, MechanicalError, ReceiveBufferOverflow, BlackMarkError, PresenterPaperJam, VoltageError, PaperEmpty, PaperLow);
        }

        /// <summary>
        /// Every flag is yielded, so equality depends on all thirteen; a flag left out here would
        /// not affect whether two statuses compare equal.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return IsReady;
            yield return CoverOpen;
            yield return CompulsionSwitch;
            yield return OverTemperature;
            yield return Recoverable;
            yield return CutterError;
            yield return MechanicalError;
            yield return ReceiveBufferOverflow;
            yield return BlackMarkError;
            yield return PresenterPaperJam;
            yield return VoltageError;
            yield return PaperEmpty;
            yield return PaperLow;
        }
    }
}
