/*
 * Plain data carrier of four settable string properties, all defaulting to null, with no logic or
 * checks.
 */
namespace ObdeVio.DataContracts
{
    public class PassBookRequest
    {
        public string CustomerId { get; set; }
        public string Pin { get; set; }
        public string PassKey { get; set; }
        public string WhatForm { get; set; }
    }
}
