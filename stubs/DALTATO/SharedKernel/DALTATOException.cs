// Stand-in for the maker's exception handling (DALTATO.Exceptions, SharedKernel.Global.Exceptions,
// SharedKernel.Global.ModelResponse): a CustomException answers 400 with its message, anything else 500, as JSON.
using System;
using System.Threading.Tasks;
using DALTATO.Exceptions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SharedKernel.Global.ModelResponse;

namespace DALTATO.Exceptions
{
    /// <summary>An error whose message is meant for the caller.</summary>
    public class CustomException : Exception
    {
        public CustomException(string message) : base(message) { }
    }
}

namespace SharedKernel.Global.ModelResponse
{
    public class ErrorResponse
    {
        public int StatusCode { get; set; }
        public string Message { get; set; }
    }
}

namespace SharedKernel.Global.Exceptions
{
    public static class DALTATOException
    {
        public static Task<IActionResult> GetException(Exception exception)
        {
            var statusCode = exception is CustomException ? StatusCodes.Status400BadRequest : StatusCodes.Status500InternalServerError;
            IActionResult result = new ObjectResult(new ErrorResponse { StatusCode = statusCode, Message = exception.Message }) { StatusCode = statusCode };
            return Task.FromResult(result);
        }
    }
}
