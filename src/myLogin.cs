// The login's own state: the login scene only constructs it.
public class myLogin
{
}
