/*
 * Internal delegate mapping a lambda and a delegate element to a lambda.
 */
namespace DevExpress.SolriNex.StructuralParser
{
	internal delegate IAnonymousMethodExpression LambdaActivator(IAnonymousMethodExpression lambda, IDelegateElement delegateElement);
}
