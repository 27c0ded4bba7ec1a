namespace MelbeLor.Identity.Dtos;

/// <summary>
/// Declares no members, so it binds to or serializes as an empty object.
/// </summary>
public class AppRoleDto
{
}

public class LoginResponseDto
{
}
