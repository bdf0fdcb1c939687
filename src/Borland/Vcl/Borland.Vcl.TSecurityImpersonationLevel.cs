#pragma warning disable 436
namespace Borland.Vcl {
  /// <summary>
  /// Impersonation levels of a client's security context.
  /// </summary>
  public enum TSecurityImpersonationLevel : uint
  {
    /// <summary>
    /// The client's security context is mapped to the local system and has an Anonymous impersonation level.
    /// Anonymous impersonation level hides the clients security information from the server.
    /// </summary>
    SecurityAnonymous,
    /// <summary>
    /// Impersonation level that allows the server to obtain information about the client such as security identifiers and privileges,
    /// but the server cannot impersonate the client.
    /// The client's security context is mapped to the local system and has an Identification impersonation level.
    /// </summary>
    SecurityIdentification,
    /// <summary>
    /// The client's security context is mapped to the local system and has an Impersonation impersonation level.
    /// Impersonation allows the server to impersonate the client’s security context on the local system.
    /// </summary>
    SecurityImpersonation,
    /// <summary>
    /// The client's security context is mapped to the local system and has a Delegation impersonation level.
    /// Delegation allows the server to impersonate the client’s security context on remote systems.
    /// </summary>
    SecurityDelegation
  }
}
