/*
 * Tests BaseResponseDto.ValidateData. It reads ResultType from the JSON and returns it as a
 * TryResultTypes value. It throws ArgumentNullException, named after the missing field, when a
 * field that result type requires is absent.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M9IntegrationLogResultTests
{
    [Fact]
    public void BaseResponseDto_requires_the_fields_of_each_result_type()
    {
        Assert.Equal(TryResultTypes.Successful, BaseResponseDto.ValidateData("{\"ResultType\":0}"));
        Assert.Equal("Message", Assert.Throws<ArgumentNullException>(() => BaseResponseDto.ValidateData("{\"ResultType\":1}")).ParamName);
        Assert.Equal(TryResultTypes.BadRequest, BaseResponseDto.ValidateData("{\"ResultType\":1,\"Message\":\"bad\"}"));
        // ResultType 2 still fails with Message and Source present, because StackTrace is also
        // required for it.
        Assert.Equal("StackTrace", Assert.Throws<ArgumentNullException>(
            () => BaseResponseDto.ValidateData("{\"ResultType\":2,\"Message\":\"m\",\"Source\":\"s\"}")).ParamName);
    }
}
