/*
 * Describes a bad-request outcome with a message, validation details and an optional error code,
 * and its constructor fixes ResultType to BadRequest through the base class. Members 2 to 4 follow
 * the base's member 1, which is ResultType. BaseResponseDto.ValidateData requires Message to be
 * non-null for this type but checks neither ValidationDetails nor ErrorCode.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;

[ProtoContract]
public class BadRequestDto : BaseResponseDto
{
    public BadRequestDto(string message, string validationDetails, Guid? errorCode)
        : base(TryResultTypes.BadRequest)
    {
        this.Message = message;
        this.ValidationDetails = validationDetails;
        this.ErrorCode = errorCode;
    }

    private BadRequestDto()
    {
    }

    [ProtoMember(2)]
    public string Message { get; private set; }

    [ProtoMember(3)]
    public string ValidationDetails { get; private set; }

    [ProtoMember(4)]
    public Guid? ErrorCode { get; private set; }

    /// <summary>
    /// Rebuilds through the public constructor, which sets ResultType to BadRequest again instead
    /// of copying the current value.
    /// </summary>
    public override BaseResponseDto CopyOf()
    {
        return new BadRequestDto(this.Message, this.ValidationDetails, this.ErrorCode);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return this.ResultType;
        yield return this.Message;
        yield return this.ValidationDetails;
        yield return this.ErrorCode;
    }
}
