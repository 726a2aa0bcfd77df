namespace QuaviNia.XTime.CreditCard;

public static class CreditCardDbProperties
{
    public static string DbTablePrefix { get; set; } = "CreditCard";

    // Null: the database's default schema.
    public static string DbSchema { get; set; }
}
