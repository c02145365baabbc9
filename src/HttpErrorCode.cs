/// <summary>
/// Maps HTTP status codes to client error handling. Each member's value is the status number
/// itself, and its ErrorCode attribute tags it with an ErrorCode.Code category. Only ERROR_TIMEOUT
/// (408) and ERROR_BAD_GATEWAY (502) carry errRetry. Every other listed code carries errRestart,
/// including 303, 304 and 503. Casting a received status to this enum names only the listed values.
/// A status such as 200 or 429 becomes an unnamed value with no attribute, so anything that reads
/// the attribute has to handle that case.
/// </summary>
public enum HttpErrorCode
{
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_SEEOTHER                  = 303,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_NOT_MODIFIED              = 304,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_BAD_REQUEST               = 400,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_UNAUTHORIZED              = 401,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_FORBIDDEN                 = 403,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_NOTFOUND                  = 404,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_METHOD_NOT_ALLOWED        = 405,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_NOT_ACCEPTABLE            = 406,
    [ErrorCode(ErrorCode.Code.errRetry)]          ERROR_TIMEOUT                   = 408,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_CONFLICT                  = 409,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_GONE                      = 410,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_PRECONDITION_FAILED       = 412,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_DATA_TOO_LARGE            = 413,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_URI_TOO_LONG              = 414,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_UNSUPPORTED_MEDIA_TYPE    = 415,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_INTERNAL_SERVER           = 500,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_NOT_IMPLEMENTED           = 501,
    [ErrorCode(ErrorCode.Code.errRetry)]          ERROR_BAD_GATEWAY               = 502,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_SERVICE_UNAVAILABLE       = 503,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_GATEWAY_TIMEOUT           = 504,
    [ErrorCode(ErrorCode.Code.errRestart)]        ERROR_HTTP_VERSION_NOT_SUPPORTED = 505,
}
