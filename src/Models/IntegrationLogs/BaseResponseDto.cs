/*
 * Serves as the base of the response DTOs and holds only the ResultType that tells which subtype a
 * payload is. ValidateData reads a JSON payload twice. The first read uses this base type to learn
 * ResultType. For the bad-request and the two exception result types, a second read uses the
 * matching subtype so that subtype's text fields can be required. Any other result type,
 * Successful included, passes with no field checks, and the method returns the result type or
 * throws.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;

[ProtoContract]
public class BaseResponseDto : Dto<BaseResponseDto>
{
    public BaseResponseDto(TryResultTypes resultType)
    {
        this.ResultType = resultType;
    }

    protected BaseResponseDto()
    {
    }

    /// <summary>
    /// Has a public setter, unlike the subtypes' members, so a deserializer or caller can change it
    /// after construction. Protobuf member 1 is taken here, so subtypes number from 2.
    /// </summary>
    [ProtoMember(1)]
    public TryResultTypes ResultType { get; set; }

    /// <summary>
    /// Malformed JSON makes Newtonsoft.Json throw before any check here. A payload that is the JSON
    /// literal null deserializes to null and throws ArgumentNullException.
    /// </summary>
    public static TryResultTypes ValidateData(string data)
    {
        var baseDto = JsonConvert.DeserializeObject<BaseResponseDto>(data);
        if (baseDto == null)
        {
            throw new ArgumentNullException(nameof(baseDto));
        }

        switch (baseDto.ResultType)
        {
            case TryResultTypes.BadRequest:
                // Example: a payload with the BadRequest result type and no Message property
                // throws ArgumentNullException with the parameter name "Message", since nameof
                // keeps only the last member name.
                var badRequestDto = JsonConvert.DeserializeObject<BadRequestDto>(data);
                if (badRequestDto == null)
                {
                    throw new ArgumentNullException(nameof(badRequestDto));
                }
                if (badRequestDto.Message == null)
                {
                    throw new ArgumentNullException(nameof(badRequestDto.Message));
                }
                break;                
            case TryResultTypes.InternalException:
                // Message, Source and StackTrace must all be present; ErrorCode may be missing.
                var internalExceptionDto = JsonConvert.DeserializeObject<InternalExceptionDto>(data);
                if (internalExceptionDto == null)
                {
                    throw new ArgumentNullException(nameof(internalExceptionDto));
                }
                if (internalExceptionDto.Message == null)
                {
                    throw new ArgumentNullException(nameof(internalExceptionDto.Message));
                }
                if (internalExceptionDto.Source == null)
                {
                    throw new ArgumentNullException(nameof(internalExceptionDto.Source));
                }
                if (internalExceptionDto.StackTrace == null)
                {
                    throw new ArgumentNullException(nameof(internalExceptionDto.StackTrace));
                }
                break;
            case TryResultTypes.IntegrationException:
                // Requires the same three fields as the internal-exception case.
                var integrationExceptionDto = JsonConvert.DeserializeObject<IntegrationExceptionDto>(data);
                if (integrationExceptionDto == null)
                {
                    throw new ArgumentNullException(nameof(integrationExceptionDto));
                }
                if (integrationExceptionDto.Message == null)
                {
                    throw new ArgumentNullException(nameof(integrationExceptionDto.Message));
                }
                if (integrationExceptionDto.Source == null)
                {
                    throw new ArgumentNullException(nameof(integrationExceptionDto.Source));
                }
                if (integrationExceptionDto.StackTrace == null)
                {
                    throw new ArgumentNullException(nameof(integrationExceptionDto.StackTrace));
                }
                break;
        }

        // Returns the type from the first read; the subtype reads serve only as checks.
        return baseDto.ResultType;
    }

    /// <summary>
    /// Returns a plain BaseResponseDto with the same ResultType; the bad-request and exception
    /// subtypes override this to keep their own fields.
    /// </summary>
    public override BaseResponseDto CopyOf()
    {
        return new BaseResponseDto(this.ResultType);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return this.ResultType;
    }
}
