// Marks parameters that take part in the engine's recipe (RCP) handling.
public interface IRcpAwareObject
{
}
