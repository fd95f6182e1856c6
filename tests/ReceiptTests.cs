/*
 * Checks Receipt against the decoder, which refuses every receipt: empty text reports a missing
 * message, and any other text is refused while Text and ToString still return it as typed.
 */
using SELREREX;
using Xunit;

public class ReceiptTests
{
    [Fact]
    public void EmptyReceiptIsMissingItsMessage()
    {
        Receipt receipt = new Receipt();
        Assert.Equal(Receipt.ReceiptStatus.tb_missing_message, receipt.Set(""));
        Assert.Equal(Receipt.ReceiptStatus.tb_missing_message, receipt.Status());
    }

    [Fact]
    public void TypedReceiptIsRefusedAndKeepsItsText()
    {
        Receipt receipt = new Receipt();
        receipt.Set("CR-2026-0001-ABCD");
        Assert.NotEqual(Receipt.ReceiptStatus.Valid, receipt.Status());
        Assert.Equal("CR-2026-0001-ABCD", receipt.Text());
        Assert.Equal("CR-2026-0001-ABCD", receipt.ToString());
    }
}
