/*
 * Holds fixed feature ids as shared GUIDs; the review-list id serves both as a feature id and as
 * the feature id for the list template.
 */
using System;

namespace BRILARIA.Features
{
    public struct FeatureGuid
    {
        public static readonly Guid SSNMEMBERSHIP = new Guid("{827224DF-960C-40f9-88E8-AF3C79C106A8}");
        public static readonly Guid SSNMEMBERSHIPREVIEWLIST = new Guid("{69CE2076-9A2F-4c71-AEDF-F4252C01DE4E}");
        public static readonly Guid SSNMASTERRATINGLIST = new Guid("{015B5C7C-044A-4e56-853B-C222ED564622}");
    }
}
