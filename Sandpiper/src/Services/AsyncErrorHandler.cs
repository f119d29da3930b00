/*
 * Offers one static method that accepts any exception and returns without acting on it.
 */
using System;

namespace Sandpiper.Services
{
    public static class AsyncErrorHandler
    {
        public static void HandleException (Exception exception)
        {
		}
    }
}
