using System;

// The entity classes mark themselves CLS-compliant, which the compiler checks only when the
// assembly does.
[assembly: CLSCompliant(true)]
