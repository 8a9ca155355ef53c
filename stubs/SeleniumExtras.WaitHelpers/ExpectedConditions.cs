// Stand-in for SeleniumExtras.WaitHelpers (NuGet DotNetSeleniumExtras.WaitHelpers, not served here):
// the two conditions that src/ waits on, checked on the element itself; null while it is not there or stale.
using System;
using OpenQA.Selenium;

namespace SeleniumExtras.WaitHelpers
{
    public static class ExpectedConditions
    {
        public static Func<IWebDriver, IWebElement> ElementIsVisible(By locator)
        {
            return driver => Find(driver, locator, element => element.Displayed);
        }

        public static Func<IWebDriver, IWebElement> ElementToBeClickable(By locator)
        {
            return driver => Find(driver, locator, element => element.Displayed && element.Enabled);
        }

        private static IWebElement Find(IWebDriver driver, By locator, Func<IWebElement, bool> ready)
        {
            try
            {
                IWebElement element = driver.FindElement(locator);
                return ready(element) ? element : null;
            }
            catch (NoSuchElementException)
            {
                // The library lets this exception through; this stub returns null instead.
                return null;
            }
            catch (StaleElementReferenceException)
            {
                return null;
            }
        }
    }
}
