/*
 * Has the same shape as IntegrationExceptionDto but fixes ResultType to InternalException, which
 * selects the internal-exception case in ValidateData. That case also requires Message, Source and
 * StackTrace. Members 2 to 5 follow the base's ResultType at member 1, CopyOf rebuilds through the
 * public constructor, and equality covers ResultType and every field.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;

[ProtoContract]
public class InternalExceptionDto : BaseResponseDto
{
    public InternalExceptionDto(string message, string source, string stackTrace, Guid? errorCode)
        : base(TryResultTypes.InternalException)
    {
        this.Message = message;
        this.Source = source;
        this.StackTrace = stackTrace;
        this.ErrorCode = errorCode;
    }

    private InternalExceptionDto()
    {
    }

    [ProtoMember(2)]
    public string Message { get; private set; }

    [ProtoMember(3)]
    public string Source { get; private set; }

    [ProtoMember(4)]
    public string StackTrace { get; private set; }

    [ProtoMember(5)]
    public Guid? ErrorCode { get; private set; }

    public override BaseResponseDto CopyOf()
    {
        return new InternalExceptionDto(this.Message, this.Source, this.StackTrace, this.ErrorCode);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return this.ResultType;
        yield return this.Message;
        yield return this.Source;
        yield return this.StackTrace;
        yield return this.ErrorCode;
    }
}
