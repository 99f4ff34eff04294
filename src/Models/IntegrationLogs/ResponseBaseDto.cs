/*
 * Validates JSON response text against the fields its result kind requires, and gives this base
 * response its copy and equality parts. ValidateData parses the text once as the base type to read
 * ResultType, then, for the kinds it handles, parses it again as the matching concrete type. A
 * null parse or a null required field throws ArgumentNullException; otherwise the kind from the
 * first parse is returned. CopyOf and GetEqualityComponents both use ResultType, the only state
 * this type holds.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs
{
    public class ResponseBaseDto : Dto<ResponseBaseDto>
    {
        /// <summary>
        /// With no parameterless constructor, Newtonsoft.Json builds the object through this one by
        /// matching the parameter name to the JSON property, so text lacking that property yields
        /// the enum's default value.
        /// </summary>
        public ResponseBaseDto(TryResultTypes resultType)
        {
            ResultType = resultType;
        }

        public TryResultTypes ResultType { get; set; }

        public static TryResultTypes ValidateData(string data)
        {
            // JSON text "null" makes this return null, caught just below, while malformed text
            // throws from Newtonsoft itself.
            var baseDto = JsonConvert.DeserializeObject<ResponseBaseDto>(data);
            if(baseDto == null)  throw new ArgumentNullException(nameof(baseDto));

            // Any ResultType outside these three cases, Successful included, skips every field
            // check and is still returned as valid. Each case parses the same text again as the
            // concrete type so that the fields required by its result kind can be checked.
            switch (baseDto.ResultType)
            {
                case TryResultTypes.BadRequest:
                    var badRequestDto = JsonConvert.DeserializeObject<BadRequestDto>(data);
                    if(badRequestDto == null) throw new ArgumentNullException(nameof(badRequestDto));
                    // Only null is rejected, so an empty Message string passes.
                    if(badRequestDto.Message == null) throw new ArgumentNullException(nameof(badRequestDto.Message));
                    break;

                case TryResultTypes.InternalException:
                    var internalExceptionDto = JsonConvert.DeserializeObject<InternalExceptionDto>(data);
                    if(internalExceptionDto == null)  throw new ArgumentNullException(nameof(internalExceptionDto));
                    if(internalExceptionDto.Message == null) throw new ArgumentNullException(nameof(internalExceptionDto.Message));
                    // Source and StackTrace are also required here, unlike the bad-request case,
                    // which checks only Message.
                    if (internalExceptionDto.Source == null) throw new ArgumentNullException(nameof(internalExceptionDto.Source));
                    if (internalExceptionDto.StackTrace == null) throw new ArgumentNullException(nameof(internalExceptionDto.StackTrace));
                    break;

                case TryResultTypes.IntegrationException:
                    var integrationExceptionDto = JsonConvert.DeserializeObject<IntegrationExceptionDto>(data);
                    if(integrationExceptionDto == null)  throw new ArgumentNullException(nameof(integrationExceptionDto));
                    if(integrationExceptionDto.Message == null) throw new ArgumentNullException(nameof(integrationExceptionDto.Message));
                    if (integrationExceptionDto.Source == null) throw new ArgumentNullException(nameof(integrationExceptionDto.Source));
                    if (integrationExceptionDto.StackTrace == null) throw new ArgumentNullException(nameof(integrationExceptionDto.StackTrace));
                    break;
            }

            // The value comes from the first parse, so it is the same kind the switch checked.
            return baseDto.ResultType;
        }

        public override ResponseBaseDto CopyOf()
        {
            return new ResponseBaseDto(ResultType);
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            // ResultType is the only component, so equality rests on it alone.
            yield return ResultType;
        }
    }
}
