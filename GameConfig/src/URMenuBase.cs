// Base of the URun menus (MenuBase behaviour, nothing added).
public class URMenuBase : MenuBase
{
}
