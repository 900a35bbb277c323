<?php

use Behat\Behat\Context\Context;
use Behat\Behat\Tester\Exception\PendingException;

/**
 * Step definitions of the example feature; the seWinium server is set in sewinium.json.
 */
class FeatureContext implements Context
{
    /**
     * @Given I start the application :application
     */
    public function iStartTheApplication($application)
    {
        throw new PendingException();
    }

    /**
     * @Then I should see the window :title
     */
    public function iShouldSeeTheWindow($title)
    {
        throw new PendingException();
    }
}
