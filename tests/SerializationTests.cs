/*
 * Unit tests for the purchase, customer, model and license types. The purchase built by Sample is
 * totalled, fingerprinted, copied, searched and filtered, and a license goes through its string
 * serialization and back. Each test builds its own sample, so changes made in one test never reach
 * another.
 */
using System;
using PT_Serialization;
using Xunit;

namespace PT_Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// Builds a purchase with a taxable soap line of 2 at 10 carrying a 10% coupon, an untaxed
        /// line of 1 at 5, a 10% tax and a fixed shipping fee of 3. The IDs 1 to 9 are all
        /// distinct, so UsesID can be checked against any one of them.
        /// </summary>
        static Purchase Sample()
        {
            Purchase purchase = new Purchase { ID = 1, customerID = 2, notes = "by phone", createDate = new DateTime(2020, 3, 4) };
            LineItem soap = new LineItem { ID = 3, productID = 4, quantity = 2, price = 10m, isTaxable = true, notes = "gift" };
            soap.adjustments.Add(new Adjustment(Adjustment.ADJUSTMENT_TYPE.DISCOUNT, Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE, 10m, "Coupon") { ID = 5 });
            purchase.items.Add(soap);
            purchase.items.Add(new LineItem { ID = 6, productID = 7, quantity = 1, price = 5m, isTaxable = false });
            purchase.taxes.Add(new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.PERCENTAGE, 10m, "Sales tax") { ID = 8 });
            purchase.adjustments.Add(new Adjustment(Adjustment.ADJUSTMENT_TYPE.FEE, Adjustment.ADJUSTMENT_CALCULATION.FIXED, 3m, "Shipping") { ID = 9 });
            return purchase;
        }

        [Fact]
        public void CalculateValueAppliesLineAdjustmentsTaxesOnTaxableItemsAndPostAdjustments()
        {
            Purchase purchase = Sample();
            purchase.CalculateValue();
            // The expected figures fit this trace: soap 2 × 10 = 20 less the 10% coupon gives 18,
            // plus the untaxed 5, gives 23. The -2 reports the coupon, tax is 10% of the taxable
            // 18, which is 1.8, and the total is 23 + 1.8 + 3 = 27.8.
            Assert.Equal(23m, purchase.valueProducts);
            Assert.Equal(-2m, purchase.valuePreTaxAdjustments);
            Assert.Equal(1.8m, purchase.valueTaxes);
            Assert.Equal(3m, purchase.valueAdjustments);
            Assert.Equal(27.8m, purchase.valueTotal);

            // A second call must give the same total, so recalculating never adds onto the values
            // left by the first run.
            purchase.CalculateValue();
            Assert.Equal(27.8m, purchase.valueTotal);
        }

        [Fact]
        public void ACopyKeepsTheIDAndFingerprintAndAChangeBreaksIt()
        {
            Purchase purchase = Sample();
            // PrepareForStorage records the fingerprint, and IsValid holds only while the data
            // still matches it.
            purchase.PrepareForStorage();
            Assert.True(purchase.IsValid());
            Purchase copy = new Purchase(purchase);
            Assert.Equal(purchase.fingerprint, copy.fingerprint);
            Assert.True(copy.IsValid());

            // A change two levels down, in a line item's adjustment, must still break the
            // purchase's fingerprint. The copy is checked on its own afterwards.
            purchase.items[0].adjustments[0].parameter = 11m;
            Assert.False(purchase.IsValid());
            copy.notes = "in store";
            Assert.False(copy.IsValid());

            Customer customer = new Customer { firstName = "Ann", lastName = "Lee" };
            customer.PrepareForStorage();
            customer.address = "1 Main St";
            Assert.False(customer.IsValid());

            // The copy constructors of the models must keep the ID and fingerprint, and for
            // RefillModel the isModifiable flag too.
            PurchaseModel model = new PurchaseModel { ID = 12 };
            model.taxes.Add(purchase.taxes[0]);
            model.PrepareForStorage();
            PurchaseModel modelCopy = new PurchaseModel(model);
            Assert.True(modelCopy.UsesID(12));
            Assert.Equal(model.fingerprint, modelCopy.fingerprint);
            RefillModel refillCopy = new RefillModel(new RefillModel { ID = 13, isModifiable = false });
            Assert.True(refillCopy.UsesID(13));
            Assert.False(refillCopy.isModifiable);
        }

        [Fact]
        public void SearchUsesIDAndPassesFilter()
        {
            Purchase purchase = Sample();
            // Search returns the text that matched, from an adjustment description or a line's
            // notes, and null when nothing matches.
            Assert.Equal("Coupon", purchase.Search("oup"));
            Assert.Equal("gift", purchase.Search("gif"));
            Assert.Null(purchase.Search("nothing"));
            // UsesID matches a line's product ID (7) and a purchase adjustment's ID (9), not only
            // the purchase's own ID.
            Assert.True(purchase.UsesID(7));
            Assert.True(purchase.UsesID(9));
            Assert.False(purchase.UsesID(10));

            // With several filters on, each must match. Product 4 and tax 8 are both in the
            // sample, while customer 10 and adjustment 10 are not.
            Assert.True(purchase.PassesFilter(new DataFilter { filterByProduct = true, productID = 4, filterByTax = true, taxID = 8 }));
            Assert.False(purchase.PassesFilter(new DataFilter { filterByCustomer = true, customerID = 10 }));
            Assert.False(purchase.PassesFilter(new DataFilter { filterByAdjustement = true, adjustmentID = 10 }));
            // The purchase is dated 4 March, so a range starting on 1 March includes it and one
            // starting on 5 March does not.
            Assert.True(purchase.PassesFilter(new DataFilter { filterByDate = true, startDate = new DateTime(2020, 3, 1), endDate = new DateTime(2020, 3, 31) }));
            Assert.False(purchase.PassesFilter(new DataFilter { filterByDate = true, startDate = new DateTime(2020, 3, 5), endDate = new DateTime(2020, 3, 31) }));
        }

        [Fact]
        public void LicencesSurviveSerializationAndExpireWhenChangedOrOutOfDate()
        {
            // A timed license whose end date was yesterday, so it must read as expired even after
            // the round trip.
            License lic = new License { productName = "Other", invoice = "7", licensee = "Ann", isTimedLicense = true,
                startDate = DateTime.Now.AddDays(-10), endDate = DateTime.Now.AddDays(-1) };
            License back = License.Deserialize(License.Serialize(lic));
            Assert.Equal("Ann", back.licensee);
            Assert.Equal(lic.fingerprint, back.fingerprint);
            Assert.True(back.IsLicenseExpired());

            // Moving the end date after the fingerprint was taken leaves the license expired,
            // because the change itself counts.
            back.endDate = DateTime.Now.AddDays(10);
            Assert.True(back.IsLicenseExpired());
            // Input that is not XML gives back an object with an empty productName rather than an
            // exception.
            Assert.Equal("", License.Deserialize("not xml").productName);
        }
    }
}
